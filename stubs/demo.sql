-- Stand-in data for the start (stubs/): the signed-in block DEMO with every right on UID02113A,
-- the screen's captions, options and print button, a few reference codes and suppliers.
INSERT INTO ZZLIVE VALUES ('DEMO', 'DEMO', 'EN', 'HK', '', '', '', '', '', 50);
INSERT INTO ZZRIGHT VALUES ('UID02113A', 'DEMO', 'ACCESS'), ('UID02113A', 'DEMO', 'ADDNEW'), ('UID02113A', 'DEMO', 'UPDATE'),
    ('UID02113A', 'DEMO', 'DELETE'), ('UID02113A', 'DEMO', 'SECURITY_CODE');
INSERT INTO ZZCAPTION VALUES
    ('UID02113A', 'lbl_ZZLOOKUP_ANY_COLUMN', 'Any column'),
    ('UID02113A', 'lbl_VEN_CODE', 'Supplier code'),
    ('UID02113A', 'lbl_ABBR_NAME', 'Short name'),
    ('UID02113A', 'lbl_ALIAS_NAME', 'Alias'),
    ('UID02113A', 'lbl_VEN_NAME01', 'Supplier name'),
    ('UID02113A', 'lbl_VEN_ADR01', 'Address 1'),
    ('UID02113A', 'lbl_VEN_ADR02', 'Address 2'),
    ('UID02113A', 'lbl_VEN_ADR03', 'Address 3'),
    ('UID02113A', 'lbl_VEN_ADR04', 'Address 4'),
    ('UID02113A', 'lbl_VEN_CONTS', 'Contact'),
    ('UID02113A', 'lbl_VEN_TEL', 'Telephone'),
    ('UID02113A', 'lbl_VEN_FAX', 'Fax'),
    ('UID02113A', 'lbl_CTRY_CODE', 'Country'),
    ('UID02113A', 'lbl_VEN_VIA', 'Ship via'),
    ('UID02113A', 'lbl_VEN_PTERM', 'Price term'),
    ('UID02113A', 'lbl_VEN_TERM', 'Payment term'),
    ('UID02113A', 'lbl_VEN_CCY', 'Currency'),
    ('UID02113A', 'lbl_XCHG_RATE', 'Exchange rate'),
    ('UID02113A', 'lbl_VENTP_CODE', 'Supplier type'),
    ('UID02113A', 'lbl_BUYER_CODE', 'Buyer'),
    ('UID02113A', 'lbl_VEN_STATUS', 'Status'),
    ('UID02113A', 'lbl_VEN_RMKS', 'Remarks'),
    ('UID02113A', 'lbl_USECURITY_CODE1', 'Security code 1'),
    ('UID02113A', 'lbl_USECURITY_CODE2', 'Security code 2'),
    ('UID02113A', 'lbl_USECURITY_CODE3', 'Security code 3'),
    ('UID02113A', 'lbl_USECURITY_CODE4', 'Security code 4'),
    ('UID02113A', 'lbl_USECURITY_CODE5', 'Security code 5'),
    ('UID02113A', 'lbl_USECURITY_CODE6', 'Security code 6'),
    ('UID02113A', 'lbl_USECURITY_RIGHT', 'Security right'),
    ('UID02113A', 'lbl_USTAGE_CODE', 'Stage'),
    ('UID02113A', 'lbl_UZADD_DATE', 'Added on'),
    ('UID02113A', 'lbl_UZADD_USER', 'Added by'),
    ('UID02113A', 'lbl_UZCHG_DATE', 'Changed on'),
    ('UID02113A', 'lbl_UZCHG_USER', 'Changed by'),
    ('UID02113A', 'lbl_UXDIR_CODE', 'Folder'),
    ('UID02113A', 'lbl_XUID_CODE', 'Screen');
INSERT INTO ZZOPTION VALUES ('OPT_VEN_STATUS', 'A', 'Active', 1), ('OPT_VEN_STATUS', 'H', 'On hold', 2),
    ('OPT_VEN_STATUS', 'I', 'Inactive', 3);
INSERT INTO ZZBTNS VALUES ('ADVANCE', 'PRINT', 'Print', 'PRINT,UID02113A', 'VIEW', 1);
INSERT INTO CTRYTBM VALUES ('HK'), ('JP'), ('US');
INSERT INTO SVIATBM VALUES ('AIR'), ('SEA');
INSERT INTO PTERMTM VALUES ('FOB'), ('CIF');
INSERT INTO PMTCDTM VALUES ('TT30'), ('LC60');
INSERT INTO CCYRTBM VALUES ('HKD'), ('JPY'), ('USD');
INSERT INTO VENTPTM VALUES ('LOCAL'), ('OVERSEA');
INSERT INTO BUYERTM VALUES ('AMY'), ('BEN');
INSERT INTO VENRTBM (VEN_CODE, ABBR_NAME, ALIAS_NAME, VEN_NAME01, VEN_ADR01, VEN_CONTS, VEN_TEL, CTRY_CODE, VEN_VIA, VEN_PTERM,
    VEN_TERM, VEN_CCY, XCHG_RATE, VENTP_CODE, BUYER_CODE, VEN_STATUS, ZADD_DATE, ZADD_USER, ZSECURITY_CODE1, ZSECURITY_RIGHT) VALUES
    ('A001', 'ACME', 'Acme', 'Acme Trading Limited', '1 Harbour Road', 'Alice Wong', '2345 6789', 'HK', 'SEA', 'FOB', 'TT30', 'HKD', 1,
        'LOCAL', 'AMY', 'A', '2026-01-05 09:30:00', 'DEMO', 'HK', 50),
    ('B002', 'BRIGHT', 'Bright', 'Bright Star Components', '2-3 Shiba, Minato-ku', 'Kenji Sato', '03 1234 5678', 'JP', 'AIR', 'CIF',
        'LC60', 'JPY', 0.0521, 'OVERSEA', 'BEN', 'A', '2026-02-10 14:00:00', 'DEMO', 'HK', 50),
    ('C003', 'COAST', 'Coast', 'Coastline Packaging Inc.', '500 Market Street', 'Dana Lee', '415 555 0100', 'US', 'SEA', 'FOB',
        'TT30', 'USD', 7.8, 'OVERSEA', 'AMY', 'H', '2026-03-15 11:45:00', 'DEMO', 'HK', 50);
