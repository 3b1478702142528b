create table TMRP (
    ID integer primary key autoincrement,
    ProjectID uniqueidentifier not null,
    DeciplineID int not null,
    DesciplineName nvarchar,
    MRDocumentID int not null,
    MRPNo nvarchar,
    Title nvarchar,
    Description nvarchar,
    WBSMRNo nvarchar,
    PlanInquiryStart datetime,
    PlanInquiryEnd datetime,
    PlanTBEDate datetime,
    PlanCBEDate datetime,
    StatusType int not null,
    CreationUserID int not null,
    CreationDate datetime not null,
    LastModifiedDate datetime,
    LastModifiedUserID int
);

create table TMRPItem (
    ID integer primary key autoincrement,
    ItemID int not null references TProcurementItem(ID),
    MRPID int not null references TMRP(ID),
    TagNo nvarchar,
    Quantity decimal(18, 4),
    ESTUnitPrice decimal(18, 4),
    ESTCurrencyID int references t000Units(UnitID),
    ESTWeight float,
    NeedCertificate bit not null,
    Contigency decimal(18, 4),
    Description nvarchar,
    LastAttachID int,
    LastAttachedURL nvarchar,
    Path nvarchar,
    CreationUserID int not null,
    CreationDate datetime not null,
    LastModifiedDate datetime,
    LastModifiedUserID int
);

create table TMRPVendor (
    ID integer primary key autoincrement,
    VendorID int not null references TVendor(ID),
    MRPID int not null references TMRP(ID),
    MRPVersion nvarchar,
    Description nvarchar,
    CreationUserID int not null,
    CreationDate datetime not null,
    LastModifiedDate datetime,
    LastModifiedUserID int
);

create table TProcurementItem (
    ID integer primary key autoincrement,
    Title nvarchar,
    DeciplineID int not null,
    Code nvarchar,
    DesciplineName nvarchar,
    UnitOfMeasureID int,
    Description nvarchar,
    CreationUserID int not null,
    CreationDate datetime not null,
    LastModifiedDate datetime,
    LastModifiedUserID int
);

create table TVendor (
    ID integer primary key autoincrement,
    Name nvarchar,
    VendorManager nvarchar,
    Address nvarchar,
    Tel nvarchar,
    Fax nvarchar,
    Email nvarchar,
    ShortName nvarchar,
    ContactName nvarchar,
    WebSite nvarchar,
    Scopes nvarchar,
    CountryID uniqueidentifier,
    CreationUserID int not null,
    CreationDate datetime not null,
    LastModifiedDate datetime,
    LastModifiedUserID int
);

create table t000Units (
    UnitID integer primary key autoincrement,
    Unit nvarchar,
    Abriviation nvarchar,
    sort int
);

create table TContractItem (
    ID integer primary key autoincrement,
    ContractID int not null references TContract(ID),
    MRPItemID int not null references TMRPItem(ID),
    TagNo nvarchar,
    Quantity decimal(18, 4) not null,
    CurrencyPrice decimal(18, 4),
    CurrencyUnitID int references t000Units(UnitID),
    BasePrice decimal(18, 4),
    ExchangeRate decimal(18, 4),
    Description nvarchar,
    TermOfDelivery nvarchar,
    InstallationDate datetime,
    CreationUserID int not null,
    CreationDate datetime not null,
    LastModifiedDate datetime,
    LastModifiedUserID int
);

create table TContractTermOfPayment (
    ID integer primary key autoincrement,
    ContractID int not null references TContract(ID),
    PaymentType int not null,
    Percent decimal(18, 4),
    Description nvarchar,
    CreationUserID int not null,
    CreationDate datetime not null,
    LastModifiedDate datetime,
    LastModifiedUserID int
);

create table TContractItemGuaranty (
    ID integer primary key autoincrement,
    ContractItemID int not null references TContractItem(ID),
    StartDate datetime,
    EndDate datetime,
    Description nvarchar,
    IsAPG bit not null,
    IsPG bit not null,
    GuarantyType nvarchar,
    CreationUserID int not null,
    CreationDate datetime not null,
    LastModifiedDate datetime,
    LastModifiedUserID int
);

create table TVendorTransmittal (
    ID integer primary key autoincrement,
    TransmittalNo nvarchar,
    TransmittalDate datetime not null,
    ContractID int not null references TContract(ID),
    ProjectID uniqueidentifier not null,
    Description nvarchar,
    TransmittalType tinyint not null,
    CreationUserID int not null,
    CreationDate datetime not null,
    LastModifiedDate datetime,
    LastModifiedUserID int
);

create table TVendorTransmittalDocument (
    ID integer primary key autoincrement,
    VendorTransmittalID int not null references TVendorTransmittal(ID),
    VPISID int not null references TVPIS(ID),
    PurposeOfIssueID int not null references TPurposeOfIssue(ID),
    SheetNo int,
    Revision nvarchar,
    CurrentState int,
    Description nvarchar,
    FileDirection nvarchar,
    Deadline datetime,
    CreationUserID int not null,
    CreationDate datetime not null,
    LastModifiedDate datetime,
    LastModifiedUserID int
);

create table TVPIS (
    ID integer primary key autoincrement,
    ContractID int not null references TContract(ID),
    DocumentNo nvarchar,
    DesciplineID int not null,
    DesciplineName nvarchar,
    PlanDate datetime,
    Classification nvarchar,
    Description nvarchar,
    CreationUserID int not null,
    CreationDate datetime not null,
    LastModifiedDate datetime,
    LastModifiedUserID int
);

create table TContract (
    ID integer primary key autoincrement,
    MRPVendorID int not null references TMRPVendor(ID),
    PONO nvarchar,
    PODate datetime not null,
    Subject nvarchar,
    EffectivenessDate datetime,
    CancelationDate datetime,
    Duration float,
    DurationUnit int,
    BasePrice decimal(18, 4),
    CurrencyPrice decimal(18, 4),
    CurrencyUnitID int references t000Units(UnitID),
    ExchangeRate decimal(18, 4),
    ItemsBasePrice decimal(18, 4),
    ItemCurrencyPrice decimal(18, 4),
    TermsOfEffectivness int,
    TermsOfDelivery nvarchar,
    DeliveryDate datetime,
    InstallationDate datetime,
    KOMDate datetime,
    LCNo nvarchar,
    LCDate datetime,
    CreationUserID int not null,
    CreationDate datetime not null,
    LastModifiedDate datetime,
    LastModifiedUserID int
);

create table TPurposeOfIssue (
    ID integer primary key autoincrement,
    Title nvarchar,
    Description nvarchar,
    Type tinyint not null
);

create table TApprovalFlow (
    ID integer primary key autoincrement,
    EntityID int not null,
    EntityType tinyint not null,
    FlowState int not null,
    FileDirection nvarchar,
    Comment nvarchar,
    ExpertUserID int,
    CreationUserID int not null,
    CreationDate datetime not null
);

create table TUser (
    ID integer primary key autoincrement,
    UserName nvarchar,
    FullName nvarchar
);

