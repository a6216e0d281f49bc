// Stand-in for the framework's Ixlelin.Framework.Util (stubs/): the request, the settings, Base64.
// DbName reads the running program's .config itself, since System.Web on Mono serves
// ConfigurationManager.AppSettings from a web configuration once a request has a context.
using System;
using System.Configuration;
using System.Text;
using System.Web;

namespace Ixlelin.Framework.Util
{
    public class ZZGeneral
    {
        public static String Base64Encoder(String cText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(cText));
        }

        public static String XRequest(String cName)
        {
            if (HttpContext.Current == null)
            {
                return "";
            }
            return HttpContext.Current.Request[cName] ?? "";
        }

        public static String DbName()
        {
            ExeConfigurationFileMap oFileMap = new ExeConfigurationFileMap();
            oFileMap.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            KeyValueConfigurationElement oSetting = ConfigurationManager.OpenMappedExeConfiguration(oFileMap, ConfigurationUserLevel.None)
                .AppSettings.Settings["DbName"];
            return oSetting == null ? "" : oSetting.Value;
        }
    }
}
