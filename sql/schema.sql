-- The station database's tables that the reports read: one per Model class, a column per member
-- plus the columns that the report SQL filters or sorts on.

CREATE TABLE INSPECTION_DEV_REG_INFO (
    SBCCBH varchar(200),
    SBMC varchar(200),
    SBRZBH varchar(200),
    SBXH varchar(200),
    SBZZC varchar(200),
    JCXH int,
    SBLX varchar(200),
    SBMCDH varchar(200)
);

CREATE TABLE INSPECTION_STATION_INFO (
    STATION_ADDRESS varchar(200),
    STATION_NAME varchar(200),
    STATION_TEL varchar(200)
);

CREATE TABLE LOGIN_VEHICLE_INFO (
    DCZZ varchar(200),
    HPHM varchar(200),
    HPZLDH varchar(200),
    VEHICLEID varchar(200)
);

CREATE TABLE RESULT_LD (
    JCLSH varchar(200),
    GLJG varchar(200),
    GLXZ varchar(200),
    GL_PD varchar(200),
    GXSXS100 varchar(200),
    GXSXS80 varchar(200),
    GXSXS90 varchar(200),
    GXSXSXZ varchar(200),
    GXSXS_PD varchar(200),
    LDDQY varchar(200),
    LDSD varchar(200),
    LDWD varchar(200),
    LD_PD varchar(200)
);

CREATE TABLE RESULT_SDS (
    JCLSH varchar(200),
    DSCO varchar(200),
    DSCOXZ varchar(200),
    DSCO_PD varchar(200),
    DSHC varchar(200),
    DSHCXZ varchar(200),
    DSHC_PD varchar(200),
    GDSCO varchar(200),
    GDSCOXZ varchar(200),
    GDSCO_PD varchar(200),
    GDSHC varchar(200),
    GDSHCXZ varchar(200),
    GDSHC_PD varchar(200),
    GLKQXS varchar(200),
    GLKQXSSX varchar(200),
    GLKQXSXX varchar(200),
    GLKQXS_PD varchar(200),
    SDSDQY varchar(200),
    SDSSD varchar(200),
    SDSWD varchar(200),
    SDS_PD varchar(200)
);

CREATE TABLE RESULT_VEHICLE_INFO (
    JCLSH varchar(200),
    BSXLX varchar(200),
    CCDJRQ varchar(200),
    CCRQ varchar(200),
    CHZHQQK varchar(200),
    CLZL varchar(200),
    CLZLDH varchar(200),
    CLZZCS varchar(200),
    CYS varchar(200),
    DPXH varchar(200),
    DWS varchar(200),
    FDJGS varchar(200),
    FDJPL varchar(200),
    FDJXH varchar(200),
    FDJZZCS varchar(200),
    GXRQ varchar(200),
    GYFS varchar(200),
    HPHM varchar(200),
    HPYS varchar(200),
    HPZLDH varchar(200),
    JCCS varchar(200),
    JCRQ varchar(200),
    JCXH int,
    JQFS varchar(200),
    JYXM varchar(200),
    LJXSLC varchar(200),
    LTQY varchar(200),
    LXDH varchar(200),
    LXDZ varchar(200),
    PPXH varchar(200),
    PQHCLZZ varchar(200),
    QDXS varchar(200),
    QDZWZ varchar(200),
    RLLB varchar(200),
    RLLBDH varchar(200),
    RYBH varchar(200),
    SFSQCLC varchar(200),
    SYR varchar(200),
    SYXZ varchar(200),
    SYXZDH varchar(200),
    VIN varchar(200),
    WGJYY varchar(200),
    WQCZY varchar(200),
    XH varchar(200),
    YCY varchar(200),
    ZBZL varchar(200),
    ZXZLXDH varchar(200),
    ZZL varchar(200),
    ZZS varchar(200)
);

CREATE TABLE RESULT_VMAS (
    JCLSH varchar(200),
    COJG varchar(200),
    COXZ varchar(200),
    CO_PD varchar(200),
    DQY varchar(200),
    HCJG varchar(200),
    HCXZ varchar(200),
    HC_NOJG varchar(200),
    HC_NOXZ varchar(200),
    HC_NO_PD varchar(200),
    HC_PD varchar(200),
    NOJG varchar(200),
    NOXZ varchar(200),
    PDFS varchar(200),
    SD varchar(200),
    WD varchar(200)
);

CREATE TABLE RESULT_ZYJS (
    JCLSH varchar(200),
    ZYJSDQY varchar(200),
    ZYJSDSZS varchar(200),
    ZYJSJG1 varchar(200),
    ZYJSJG2 varchar(200),
    ZYJSJG3 varchar(200),
    ZYJSJG4 varchar(200),
    ZYJSPJZ varchar(200),
    ZYJSSD varchar(200),
    ZYJSWD varchar(200),
    ZYJSXZ varchar(200),
    ZYJS_PD varchar(200)
);
