-- 全景摄像机分组: one row per camera of a group, read by CamGroupManager.
CREATE SCHEMA IF NOT EXISTS xj;
CREATE TABLE IF NOT EXISTS xj.tbl_qjgroup (
    Name  varchar(64) NOT NULL,
    CamID integer     NOT NULL,
    Type  varchar(32) NOT NULL
);
