-- The project database: one .sdf per project. LRSProject runs these statements, one at a time,
-- when it creates a new project. Column order matters: FillRowData/ParseTestData read and write
-- the measurement tables by column position (ID, ParentID, then the values).

CREATE TABLE Project (
    ID int NOT NULL PRIMARY KEY, Name nvarchar(100), DBVersion int
);

CREATE TABLE Folder (
    ID int NOT NULL PRIMARY KEY, Name nvarchar(100), ParentID int, SrcID int, ParentFolderID int,
    FolderTypeID int, RestoreParentFolderID int, RestoreTypeID int
);

CREATE TABLE Test (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL, Rev int, Tester nvarchar(32),
    SerialNumber_NE int, ModelNumber_NE int, CalDateTime_NE int, CalFMWVersion_NE nvarchar(32),
    AdapterID_NE int, AdapterDescription_NE nvarchar(32), FirmwareVersion_NE nvarchar(32),
    SerialNumber_FE int, ModelNumber_FE int, CalDateTime_FE int, CalFMWVersion_FE nvarchar(32),
    AdapterID_FE int, AdapterDescription_FE nvarchar(32), FirmwareVersion_FE nvarchar(32),
    BitsJumble int, CurrentManufacturerIndex smallint, ManufacturerCableName nvarchar(32),
    TestName nvarchar(100), The606AType int, OperatorName nvarchar(32), CompanyName nvarchar(32),
    ContractorName nvarchar(32), DateTime int, CableName nvarchar(32), Pairs smallint,
    PairSpec1 tinyint, PairSpec2 tinyint, PairSpec3 tinyint, PairSpec4 tinyint,
    PropRate1 smallint, PropRate2 smallint, PropRate3 smallint, PropRate4 smallint,
    StartFreq float, StopFreq float, TestStandard nvarchar(32), TestFail smallint,
    TestType nvarchar(32), UserNotes nvarchar(50), StartFrequency int, StopFrequency int, Date datetime,
    LengthWorstValueFeet float, LengthWorstValueMeters float, InsertionLossWorstValue float,
    NEXTMargin float, ReturnLossMargin float, ACRNMargin float, ACRFMargin float,
    PDelayWorstValue float, DelaySkewWorstValue float, DCResistanceWorstValue float,
    FiberLengthFeet float, FiberLengthMeters float, FiberWorstMargin float
);

CREATE INDEX testUniq ON Test (ParentID, TestName);

CREATE TABLE TP (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL, AutoTestVec int, TestFail smallint
);

CREATE TABLE Wiremap (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    Thrumap1 smallint, Thrumap2 smallint, Thrumap3 smallint, Thrumap4 smallint, Thrumap5 smallint,
    Thrumap6 smallint, Thrumap7 smallint, Thrumap8 smallint, Thrumap9 smallint,
    NEShorts1 smallint, NEShorts2 smallint, NEShorts3 smallint, NEShorts4 smallint, NEShorts5 smallint,
    NEShorts6 smallint, NEShorts7 smallint, NEShorts8 smallint, NEShorts9 smallint,
    FEShorts1 smallint, FEShorts2 smallint, FEShorts3 smallint, FEShorts4 smallint, FEShorts5 smallint,
    FEShorts6 smallint, FEShorts7 smallint, FEShorts8 smallint, FEShorts9 smallint,
    SplitPair1 tinyint, SplitPair2 tinyint, Enhanced smallint, RefLength smallint, Pass smallint
);

CREATE TABLE Resistance (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    Value1 smallint, Value2 smallint, Value3 smallint, Value4 smallint,
    [Limit] smallint, Pass smallint, Marginal smallint
);

CREATE TABLE Length (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    Value1 smallint, Value2 smallint, Value3 smallint, Value4 smallint,
    [Limit] smallint, Pass smallint, Marginal smallint
);

CREATE TABLE Headroom (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    Value smallint, [Limit] smallint, Pass smallint, Marginal smallint
);

CREATE TABLE Capacitance (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    Value1 int, Value2 int, Value3 int, Value4 int, [Limit] int, Pass smallint, Marginal smallint
);

CREATE TABLE Impedance (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    Value1 smallint, Value2 smallint, Value3 smallint, Value4 smallint,
    [Min] smallint, [Max] smallint, Pass smallint, Marginal smallint
);

CREATE TABLE Delay (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    Delay1 smallint, Delay2 smallint, Delay3 smallint, Delay4 smallint,
    Skew1 smallint, Skew2 smallint, Skew3 smallint, Skew4 smallint,
    DelayLimit smallint, SkewLimit smallint, Pass smallint, Marginal smallint
);

CREATE TABLE [NEXT] (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    dB_NE1 smallint, dB_NE2 smallint, dB_NE3 smallint, dB_NE4 smallint, dB_NE5 smallint, dB_NE6 smallint,
    Limit_NE1 smallint, Limit_NE2 smallint, Limit_NE3 smallint, Limit_NE4 smallint, Limit_NE5 smallint, Limit_NE6 smallint,
    Freq_NE1 smallint, Freq_NE2 smallint, Freq_NE3 smallint, Freq_NE4 smallint, Freq_NE5 smallint, Freq_NE6 smallint,
    WorstCase_NE1 smallint, WorstCase_NE2 smallint, WorstCase_NE3 smallint, WorstCase_NE4 smallint, WorstCase_NE5 smallint, WorstCase_NE6 smallint,
    WorstCaseFreq_NE1 smallint, WorstCaseFreq_NE2 smallint, WorstCaseFreq_NE3 smallint, WorstCaseFreq_NE4 smallint, WorstCaseFreq_NE5 smallint, WorstCaseFreq_NE6 smallint,
    WorstCaseLimit_NE1 smallint, WorstCaseLimit_NE2 smallint, WorstCaseLimit_NE3 smallint, WorstCaseLimit_NE4 smallint, WorstCaseLimit_NE5 smallint, WorstCaseLimit_NE6 smallint,
    Pass_NE smallint, Marginal_NE smallint, fourDB_NE smallint,
    dB_FE1 smallint, dB_FE2 smallint, dB_FE3 smallint, dB_FE4 smallint, dB_FE5 smallint, dB_FE6 smallint,
    Limit_FE1 smallint, Limit_FE2 smallint, Limit_FE3 smallint, Limit_FE4 smallint, Limit_FE5 smallint, Limit_FE6 smallint,
    Freq_FE1 smallint, Freq_FE2 smallint, Freq_FE3 smallint, Freq_FE4 smallint, Freq_FE5 smallint, Freq_FE6 smallint,
    WorstCase_FE1 smallint, WorstCase_FE2 smallint, WorstCase_FE3 smallint, WorstCase_FE4 smallint, WorstCase_FE5 smallint, WorstCase_FE6 smallint,
    WorstCaseFreq_FE1 smallint, WorstCaseFreq_FE2 smallint, WorstCaseFreq_FE3 smallint, WorstCaseFreq_FE4 smallint, WorstCaseFreq_FE5 smallint, WorstCaseFreq_FE6 smallint,
    WorstCaseLimit_FE1 smallint, WorstCaseLimit_FE2 smallint, WorstCaseLimit_FE3 smallint, WorstCaseLimit_FE4 smallint, WorstCaseLimit_FE5 smallint, WorstCaseLimit_FE6 smallint,
    Pass_FE smallint, Marginal_FE smallint, fourDB_FE smallint
);

CREATE TABLE ACRN (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    dB_NE1 smallint, dB_NE2 smallint, dB_NE3 smallint, dB_NE4 smallint, dB_NE5 smallint, dB_NE6 smallint,
    Limit_NE1 smallint, Limit_NE2 smallint, Limit_NE3 smallint, Limit_NE4 smallint, Limit_NE5 smallint, Limit_NE6 smallint,
    Freq_NE1 smallint, Freq_NE2 smallint, Freq_NE3 smallint, Freq_NE4 smallint, Freq_NE5 smallint, Freq_NE6 smallint,
    WorstCase_NE1 smallint, WorstCase_NE2 smallint, WorstCase_NE3 smallint, WorstCase_NE4 smallint, WorstCase_NE5 smallint, WorstCase_NE6 smallint,
    WorstCaseFreq_NE1 smallint, WorstCaseFreq_NE2 smallint, WorstCaseFreq_NE3 smallint, WorstCaseFreq_NE4 smallint, WorstCaseFreq_NE5 smallint, WorstCaseFreq_NE6 smallint,
    WorstCaseLimit_NE1 smallint, WorstCaseLimit_NE2 smallint, WorstCaseLimit_NE3 smallint, WorstCaseLimit_NE4 smallint, WorstCaseLimit_NE5 smallint, WorstCaseLimit_NE6 smallint,
    Pass_NE smallint, Marginal_NE smallint, fourDB_NE smallint,
    dB_FE1 smallint, dB_FE2 smallint, dB_FE3 smallint, dB_FE4 smallint, dB_FE5 smallint, dB_FE6 smallint,
    Limit_FE1 smallint, Limit_FE2 smallint, Limit_FE3 smallint, Limit_FE4 smallint, Limit_FE5 smallint, Limit_FE6 smallint,
    Freq_FE1 smallint, Freq_FE2 smallint, Freq_FE3 smallint, Freq_FE4 smallint, Freq_FE5 smallint, Freq_FE6 smallint,
    WorstCase_FE1 smallint, WorstCase_FE2 smallint, WorstCase_FE3 smallint, WorstCase_FE4 smallint, WorstCase_FE5 smallint, WorstCase_FE6 smallint,
    WorstCaseFreq_FE1 smallint, WorstCaseFreq_FE2 smallint, WorstCaseFreq_FE3 smallint, WorstCaseFreq_FE4 smallint, WorstCaseFreq_FE5 smallint, WorstCaseFreq_FE6 smallint,
    WorstCaseLimit_FE1 smallint, WorstCaseLimit_FE2 smallint, WorstCaseLimit_FE3 smallint, WorstCaseLimit_FE4 smallint, WorstCaseLimit_FE5 smallint, WorstCaseLimit_FE6 smallint,
    Pass_FE smallint, Marginal_FE smallint, fourDB_FE smallint
);

CREATE TABLE ACRF (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    dB_NE1 smallint, dB_NE2 smallint, dB_NE3 smallint, dB_NE4 smallint, dB_NE5 smallint, dB_NE6 smallint, dB_NE7 smallint, dB_NE8 smallint, dB_NE9 smallint, dB_NE10 smallint, dB_NE11 smallint, dB_NE12 smallint,
    Limit_NE1 smallint, Limit_NE2 smallint, Limit_NE3 smallint, Limit_NE4 smallint, Limit_NE5 smallint, Limit_NE6 smallint, Limit_NE7 smallint, Limit_NE8 smallint, Limit_NE9 smallint, Limit_NE10 smallint, Limit_NE11 smallint, Limit_NE12 smallint,
    Freq_NE1 smallint, Freq_NE2 smallint, Freq_NE3 smallint, Freq_NE4 smallint, Freq_NE5 smallint, Freq_NE6 smallint, Freq_NE7 smallint, Freq_NE8 smallint, Freq_NE9 smallint, Freq_NE10 smallint, Freq_NE11 smallint, Freq_NE12 smallint,
    WorstCase_NE1 smallint, WorstCase_NE2 smallint, WorstCase_NE3 smallint, WorstCase_NE4 smallint, WorstCase_NE5 smallint, WorstCase_NE6 smallint, WorstCase_NE7 smallint, WorstCase_NE8 smallint, WorstCase_NE9 smallint, WorstCase_NE10 smallint, WorstCase_NE11 smallint, WorstCase_NE12 smallint,
    WorstCaseFreq_NE1 smallint, WorstCaseFreq_NE2 smallint, WorstCaseFreq_NE3 smallint, WorstCaseFreq_NE4 smallint, WorstCaseFreq_NE5 smallint, WorstCaseFreq_NE6 smallint, WorstCaseFreq_NE7 smallint, WorstCaseFreq_NE8 smallint, WorstCaseFreq_NE9 smallint, WorstCaseFreq_NE10 smallint, WorstCaseFreq_NE11 smallint, WorstCaseFreq_NE12 smallint,
    WorstCaseLimit_NE1 smallint, WorstCaseLimit_NE2 smallint, WorstCaseLimit_NE3 smallint, WorstCaseLimit_NE4 smallint, WorstCaseLimit_NE5 smallint, WorstCaseLimit_NE6 smallint, WorstCaseLimit_NE7 smallint, WorstCaseLimit_NE8 smallint, WorstCaseLimit_NE9 smallint, WorstCaseLimit_NE10 smallint, WorstCaseLimit_NE11 smallint, WorstCaseLimit_NE12 smallint,
    Pass_NE smallint, Marginal_NE smallint, fourDB_NE smallint,
    dB_FE1 smallint, dB_FE2 smallint, dB_FE3 smallint, dB_FE4 smallint, dB_FE5 smallint, dB_FE6 smallint, dB_FE7 smallint, dB_FE8 smallint, dB_FE9 smallint, dB_FE10 smallint, dB_FE11 smallint, dB_FE12 smallint,
    Limit_FE1 smallint, Limit_FE2 smallint, Limit_FE3 smallint, Limit_FE4 smallint, Limit_FE5 smallint, Limit_FE6 smallint, Limit_FE7 smallint, Limit_FE8 smallint, Limit_FE9 smallint, Limit_FE10 smallint, Limit_FE11 smallint, Limit_FE12 smallint,
    Freq_FE1 smallint, Freq_FE2 smallint, Freq_FE3 smallint, Freq_FE4 smallint, Freq_FE5 smallint, Freq_FE6 smallint, Freq_FE7 smallint, Freq_FE8 smallint, Freq_FE9 smallint, Freq_FE10 smallint, Freq_FE11 smallint, Freq_FE12 smallint,
    WorstCase_FE1 smallint, WorstCase_FE2 smallint, WorstCase_FE3 smallint, WorstCase_FE4 smallint, WorstCase_FE5 smallint, WorstCase_FE6 smallint, WorstCase_FE7 smallint, WorstCase_FE8 smallint, WorstCase_FE9 smallint, WorstCase_FE10 smallint, WorstCase_FE11 smallint, WorstCase_FE12 smallint,
    WorstCaseFreq_FE1 smallint, WorstCaseFreq_FE2 smallint, WorstCaseFreq_FE3 smallint, WorstCaseFreq_FE4 smallint, WorstCaseFreq_FE5 smallint, WorstCaseFreq_FE6 smallint, WorstCaseFreq_FE7 smallint, WorstCaseFreq_FE8 smallint, WorstCaseFreq_FE9 smallint, WorstCaseFreq_FE10 smallint, WorstCaseFreq_FE11 smallint, WorstCaseFreq_FE12 smallint,
    WorstCaseLimit_FE1 smallint, WorstCaseLimit_FE2 smallint, WorstCaseLimit_FE3 smallint, WorstCaseLimit_FE4 smallint, WorstCaseLimit_FE5 smallint, WorstCaseLimit_FE6 smallint, WorstCaseLimit_FE7 smallint, WorstCaseLimit_FE8 smallint, WorstCaseLimit_FE9 smallint, WorstCaseLimit_FE10 smallint, WorstCaseLimit_FE11 smallint, WorstCaseLimit_FE12 smallint,
    Pass_FE smallint, Marginal_FE smallint, fourDB_FE smallint
);

CREATE TABLE RtnLoss (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    dB_NE1 smallint, dB_NE2 smallint, dB_NE3 smallint, dB_NE4 smallint,
    Limit_NE1 smallint, Limit_NE2 smallint, Limit_NE3 smallint, Limit_NE4 smallint,
    Freq_NE1 smallint, Freq_NE2 smallint, Freq_NE3 smallint, Freq_NE4 smallint,
    WorstCase_NE1 smallint, WorstCase_NE2 smallint, WorstCase_NE3 smallint, WorstCase_NE4 smallint,
    WorstCaseFreq_NE1 smallint, WorstCaseFreq_NE2 smallint, WorstCaseFreq_NE3 smallint, WorstCaseFreq_NE4 smallint,
    WorstCaseLimit_NE1 smallint, WorstCaseLimit_NE2 smallint, WorstCaseLimit_NE3 smallint, WorstCaseLimit_NE4 smallint,
    Pass_NE smallint, Marginal_NE smallint, fourDB_NE smallint,
    dB_FE1 smallint, dB_FE2 smallint, dB_FE3 smallint, dB_FE4 smallint,
    Limit_FE1 smallint, Limit_FE2 smallint, Limit_FE3 smallint, Limit_FE4 smallint,
    Freq_FE1 smallint, Freq_FE2 smallint, Freq_FE3 smallint, Freq_FE4 smallint,
    WorstCase_FE1 smallint, WorstCase_FE2 smallint, WorstCase_FE3 smallint, WorstCase_FE4 smallint,
    WorstCaseFreq_FE1 smallint, WorstCaseFreq_FE2 smallint, WorstCaseFreq_FE3 smallint, WorstCaseFreq_FE4 smallint,
    WorstCaseLimit_FE1 smallint, WorstCaseLimit_FE2 smallint, WorstCaseLimit_FE3 smallint, WorstCaseLimit_FE4 smallint,
    Pass_FE smallint, Marginal_FE smallint, fourDB_FE smallint
);

CREATE TABLE PSNEXT (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    dB_NE1 smallint, dB_NE2 smallint, dB_NE3 smallint, dB_NE4 smallint,
    Limit_NE1 smallint, Limit_NE2 smallint, Limit_NE3 smallint, Limit_NE4 smallint,
    Freq_NE1 smallint, Freq_NE2 smallint, Freq_NE3 smallint, Freq_NE4 smallint,
    WorstCase_NE1 smallint, WorstCase_NE2 smallint, WorstCase_NE3 smallint, WorstCase_NE4 smallint,
    WorstCaseFreq_NE1 smallint, WorstCaseFreq_NE2 smallint, WorstCaseFreq_NE3 smallint, WorstCaseFreq_NE4 smallint,
    WorstCaseLimit_NE1 smallint, WorstCaseLimit_NE2 smallint, WorstCaseLimit_NE3 smallint, WorstCaseLimit_NE4 smallint,
    Pass_NE smallint, Marginal_NE smallint, fourDB_NE smallint,
    dB_FE1 smallint, dB_FE2 smallint, dB_FE3 smallint, dB_FE4 smallint,
    Limit_FE1 smallint, Limit_FE2 smallint, Limit_FE3 smallint, Limit_FE4 smallint,
    Freq_FE1 smallint, Freq_FE2 smallint, Freq_FE3 smallint, Freq_FE4 smallint,
    WorstCase_FE1 smallint, WorstCase_FE2 smallint, WorstCase_FE3 smallint, WorstCase_FE4 smallint,
    WorstCaseFreq_FE1 smallint, WorstCaseFreq_FE2 smallint, WorstCaseFreq_FE3 smallint, WorstCaseFreq_FE4 smallint,
    WorstCaseLimit_FE1 smallint, WorstCaseLimit_FE2 smallint, WorstCaseLimit_FE3 smallint, WorstCaseLimit_FE4 smallint,
    Pass_FE smallint, Marginal_FE smallint, fourDB_FE smallint
);

CREATE TABLE PSACRN (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    dB_NE1 smallint, dB_NE2 smallint, dB_NE3 smallint, dB_NE4 smallint,
    Limit_NE1 smallint, Limit_NE2 smallint, Limit_NE3 smallint, Limit_NE4 smallint,
    Freq_NE1 smallint, Freq_NE2 smallint, Freq_NE3 smallint, Freq_NE4 smallint,
    WorstCase_NE1 smallint, WorstCase_NE2 smallint, WorstCase_NE3 smallint, WorstCase_NE4 smallint,
    WorstCaseFreq_NE1 smallint, WorstCaseFreq_NE2 smallint, WorstCaseFreq_NE3 smallint, WorstCaseFreq_NE4 smallint,
    WorstCaseLimit_NE1 smallint, WorstCaseLimit_NE2 smallint, WorstCaseLimit_NE3 smallint, WorstCaseLimit_NE4 smallint,
    Pass_NE smallint, Marginal_NE smallint, fourDB_NE smallint,
    dB_FE1 smallint, dB_FE2 smallint, dB_FE3 smallint, dB_FE4 smallint,
    Limit_FE1 smallint, Limit_FE2 smallint, Limit_FE3 smallint, Limit_FE4 smallint,
    Freq_FE1 smallint, Freq_FE2 smallint, Freq_FE3 smallint, Freq_FE4 smallint,
    WorstCase_FE1 smallint, WorstCase_FE2 smallint, WorstCase_FE3 smallint, WorstCase_FE4 smallint,
    WorstCaseFreq_FE1 smallint, WorstCaseFreq_FE2 smallint, WorstCaseFreq_FE3 smallint, WorstCaseFreq_FE4 smallint,
    WorstCaseLimit_FE1 smallint, WorstCaseLimit_FE2 smallint, WorstCaseLimit_FE3 smallint, WorstCaseLimit_FE4 smallint,
    Pass_FE smallint, Marginal_FE smallint, fourDB_FE smallint
);

CREATE TABLE PSACRF (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    dB_NE1 smallint, dB_NE2 smallint, dB_NE3 smallint, dB_NE4 smallint,
    Limit_NE1 smallint, Limit_NE2 smallint, Limit_NE3 smallint, Limit_NE4 smallint,
    Freq_NE1 smallint, Freq_NE2 smallint, Freq_NE3 smallint, Freq_NE4 smallint,
    WorstCase_NE1 smallint, WorstCase_NE2 smallint, WorstCase_NE3 smallint, WorstCase_NE4 smallint,
    WorstCaseFreq_NE1 smallint, WorstCaseFreq_NE2 smallint, WorstCaseFreq_NE3 smallint, WorstCaseFreq_NE4 smallint,
    WorstCaseLimit_NE1 smallint, WorstCaseLimit_NE2 smallint, WorstCaseLimit_NE3 smallint, WorstCaseLimit_NE4 smallint,
    Pass_NE smallint, Marginal_NE smallint, fourDB_NE smallint,
    dB_FE1 smallint, dB_FE2 smallint, dB_FE3 smallint, dB_FE4 smallint,
    Limit_FE1 smallint, Limit_FE2 smallint, Limit_FE3 smallint, Limit_FE4 smallint,
    Freq_FE1 smallint, Freq_FE2 smallint, Freq_FE3 smallint, Freq_FE4 smallint,
    WorstCase_FE1 smallint, WorstCase_FE2 smallint, WorstCase_FE3 smallint, WorstCase_FE4 smallint,
    WorstCaseFreq_FE1 smallint, WorstCaseFreq_FE2 smallint, WorstCaseFreq_FE3 smallint, WorstCaseFreq_FE4 smallint,
    WorstCaseLimit_FE1 smallint, WorstCaseLimit_FE2 smallint, WorstCaseLimit_FE3 smallint, WorstCaseLimit_FE4 smallint,
    Pass_FE smallint, Marginal_FE smallint, fourDB_FE smallint
);

CREATE TABLE Attenuation (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL,
    value1 smallint, value2 smallint, value3 smallint, value4 smallint,
    Limit1 smallint, Limit2 smallint, Limit3 smallint, Limit4 smallint,
    Freq1 smallint, Freq2 smallint, Freq3 smallint, Freq4 smallint,
    WorstCase1 smallint, WorstCase2 smallint, WorstCase3 smallint, WorstCase4 smallint,
    WorstCaseFreq1 smallint, WorstCaseFreq2 smallint, WorstCaseFreq3 smallint, WorstCaseFreq4 smallint,
    WorstCaseLimit1 smallint, WorstCaseLimit2 smallint, WorstCaseLimit3 smallint, WorstCaseLimit4 smallint,
    Pass smallint, Marginal smallint, fourDB smallint
);

CREATE TABLE TPGraph (
    ParentID int NOT NULL, SubTestType int NOT NULL, Te tinyint, Pair tinyint, Graph image
);

CREATE TABLE TDR (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL, AutoTestVec int, Channel smallint,
    WaveLength smallint, NoOfDataPoints int, TotalLength int, MinimumValue int, MaximumValue int
);

CREATE TABLE TDRGraph (
    ParentID int NOT NULL, BLOBNo tinyint, BLOB image
);

CREATE TABLE Fiber (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL, AutoTestVec int, Direction int,
    WaveLength_NE1 smallint, WaveLength_NE2 smallint, WaveLength_FE1 smallint, WaveLength_FE2 smallint,
    CoreDiameter_NE1 smallint, CoreDiameter_NE2 smallint, CoreDiameter_FE1 smallint, CoreDiameter_FE2 smallint,
    Application nvarchar(32),
    dB_NE1 smallint, dB_NE2 smallint, Limit_NE1 smallint, Limit_NE2 smallint, Pass_NE smallint, Marginal_NE smallint,
    dB_FE1 smallint, dB_FE2 smallint, Limit_FE1 smallint, Limit_FE2 smallint, Pass_FE smallint, Marginal_FE smallint,
    Length_NE1 int, Length_NE2 int, Len_Limit_NE1 int, Len_Limit_NE2 int, Len_Pass_NE smallint, Len_Marginal_NE smallint,
    Length_FE1 int, Length_FE2 int, Len_Limit_FE1 int, Len_Limit_FE2 int, Len_Pass_FE smallint, Len_Marginal_FE smallint,
    TXPower smallint, RXPower smallint, Loss smallint, Pwr_Limit smallint, Pwr_Pass smallint, Pwr_Marginal smallint,
    TestFail smallint
);

CREATE TABLE S_Wiremap (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL, Result tinyint, ErrCode int,
    Pair1 tinyint, Pair2 tinyint, Pair3 tinyint, Pair4 tinyint,
    Length1 float, Length2 float, Length3 float, Length4 float,
    Skew1 smallint, Skew2 smallint, Skew3 smallint, Skew4 smallint,
    Status1 tinyint, Status2 tinyint, Status3 tinyint, Status4 tinyint,
    Polarity1 tinyint, Polarity2 tinyint, Polarity3 tinyint, Polarity4 tinyint,
    Cross1 tinyint, Cross2 tinyint, Cross3 tinyint, Cross4 tinyint,
    NVP smallint, Cable tinyint, ShieldResult tinyint, Link tinyint, Rate tinyint
);

CREATE TABLE STWiremap (
    ID int NOT NULL PRIMARY KEY, TestID int NOT NULL
);

CREATE TABLE S_Link (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL, Result tinyint, ErrCode int,
    Status tinyint, Rate tinyint, Duplex tinyint, MDI tinyint
);

CREATE TABLE S_Performance (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL, Result tinyint, ErrCode int, Type int,
    Threshold bigint, Duration bigint, transmitPacketCount bigint, receivePacketCount bigint,
    errorPacketCount bigint
);

CREATE TABLE S_DHCP (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL, Result tinyint, ErrCode int, Type tinyint,
    IPaddress nvarchar(50), routerIP nvarchar(50), dhcpServerIP nvarchar(50), subnetMask nvarchar(50),
    domain nvarchar(100)
);

CREATE TABLE S_Ping (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL, Result tinyint, ErrCode int,
    address nvarchar(100), interval int, size int, count int, threshold int, transmitted int,
    received int, errors int, target nvarchar(100), roundtrip nvarchar(100)
);

CREATE TABLE S_Fiber (
    ID int NOT NULL PRIMARY KEY, ParentID int NOT NULL, Result tinyint, module nvarchar(50),
    wavelength nvarchar(50), rxCalibration smallint, rxpower smallint, dBLoss float,
    remoteCalibration smallint, remoterxpower smallint, remotedBLoss float
);
