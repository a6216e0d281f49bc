// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the controls of a form.
using System;
using System.Collections.Generic;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
    public class XForm
    {
        public List<AComponent> Objects = new List<AComponent>();
        public List<WebCaption> AuthObjects = new List<WebCaption>();
        public List<VContexts> Depends = new List<VContexts>();

        public String UID_CODE { get; set; }
        public String DbName { get; set; }

        public void AddObject(AComponent oComponent)
        {
            Objects.Add(oComponent);
        }

        public void AuthObject(WebCaption oCaption)
        {
            AuthObjects.Add(oCaption);
        }

        public void AddXDepend(List<VContexts> oDepends)
        {
            Depends.AddRange(oDepends);
        }
    }
}
