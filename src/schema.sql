-- One table for each DAL class, with the columns of its INSERT statement. Every column is declared
-- with the type of its record property, so SQLite compares a filter value passed as a string as
-- that type, as SQL Server did.

CREATE TABLE CP12CallMonitorQueue (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    Call TEXT,
    CP12Master TEXT,
    DateCreated DATETIME,
    CP12Status INTEGER
);

CREATE TABLE CP12DocumentArchive (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    DocumentReferenceNo TEXT,
    CP12Master TEXT,
    DateCreated DATETIME,
    CP12DocumentType INTEGER,
    CP12Status INTEGER,
    Notes TEXT,
    FileName TEXT,
    BinaryDate BLOB,
    EngineerName TEXT,
    DocumentRefNo TEXT
);

CREATE TABLE CP12DocumentType (
    ObjectID INTEGER,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT
);

CREATE TABLE CP12EventLog (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    CP12Master TEXT,
    CP12State INTEGER,
    EventDate DATETIME,
    CP12EventType INTEGER,
    Notes TEXT
);

CREATE TABLE CP12EventType (
    ObjectID INTEGER,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT
);

CREATE TABLE CP12Master (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    SiteLocation TEXT,
    CP12Status INTEGER,
    LastStateChange DATETIME,
    CurrentCP12ReferenceNo TEXT,
    CurrentCP12IssuedOn DATETIME,
    CurrentCP12IssueCP12State INTEGER,
    NextCP12Activity DATETIME,
    CurrentCP12ExpiryDate DATETIME,
    ServiceLetter01Template INTEGER,
    ServiceLetter02Template INTEGER,
    ServiceLetter03Template INTEGER,
    ServiceLetter04Template INTEGER,
    CP12CriticalStopLetterTemplate INTEGER,
    HoldProcessingLoop BOOLEAN,
    Notes TEXT,
    EngineerName TEXT,
    DocumentRefNo TEXT
);

CREATE TABLE CP12ServiceLetterTemplates (
    ObjectID INTEGER,
    UserID TEXT,
    Active INTEGER,
    ObjectName TEXT,
    RTFTemplateText TEXT
);

CREATE TABLE CP12Status (
    ObjectID INTEGER,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT
);

CREATE TABLE CallPriority (
    ObjectID INTEGER,
    UserID INTEGER,
    Active BOOLEAN,
    ObjectName TEXT
);

CREATE TABLE CallStatus (
    ObjectID INTEGER,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT
);

CREATE TABLE Calls (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    CallReferenceNumber TEXT,
    SiteLocation TEXT,
    Equipment TEXT,
    CallBoundToSiteLocationOnly BOOLEAN,
    CallLoggedOn DATETIME,
    CallLoggedBy TEXT,
    CallClosedOn DATETIME,
    CallEditedOn DATETIME,
    CallEditedBy TEXT,
    CallType INTEGER,
    CallPriority INTEGER,
    CallStatus INTEGER,
    FaultReported TEXT,
    SpecialInstructions TEXT,
    WorkRequired TEXT,
    WorkCompleted TEXT,
    CanInvoice BOOLEAN,
    InvoiceNumber TEXT,
    PONumber TEXT,
    SpecialFlagCP12LogRef TEXT,
    OriginatedAt TEXT
);

CREATE TABLE CallsPartsRequired (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    Call TEXT,
    JobReferenceNumber TEXT,
    PartRferenceNumber TEXT,
    Qty DECIMAL
);

CREATE TABLE Customer (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    CustomerShortName TEXT,
    CustomerReferenceNumber TEXT,
    CustomerType INTEGER,
    ContactPerson TEXT,
    PostalAddressLine01 TEXT,
    PostalAddressLine02 TEXT,
    PostalAddressLine03 TEXT,
    PostalAddressLine04 TEXT,
    PostalAddressLine05 TEXT,
    PostalAddressLine06 TEXT,
    PostalAddressLine07 TEXT,
    PostalAddressLine08 TEXT,
    PostalAddressLine09 TEXT,
    PostalAddressForDisplay TEXT,
    BillingAddressLine01 TEXT,
    BillingAddressLine02 TEXT,
    BillingAddressLine03 TEXT,
    BillingAddressLine04 TEXT,
    BillingAddressLine05 TEXT,
    BillingAddressLine06 TEXT,
    BillingAddressLine07 TEXT,
    BillingAddressLine08 TEXT,
    BillingAddressLine09 TEXT,
    BillingAddressForDisplay TEXT,
    PhoneNumber TEXT,
    FaxNumber TEXT,
    EmailAddress TEXT,
    Notes TEXT,
    ServiceContractActive BOOLEAN,
    ServiceContractExpirsOn DATETIME,
    TopupPercentage REAL,
    WarningMessage TEXT,
    SageAccountID TEXT
);

CREATE TABLE CustomerType (
    ObjectID INTEGER,
    UserID INTEGER,
    Active BOOLEAN,
    ObjectName TEXT,
    DisplayOrder INTEGER
);

CREATE TABLE Engineer (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    EngineerReferenceNumber TEXT,
    FirstName TEXT,
    LastName TEXT,
    EngineerType INTEGER,
    EngineerSpeciality INTEGER,
    PostalAddressLine01 TEXT,
    PostalAddressLine02 TEXT,
    PostalAddressLine03 TEXT,
    PostalAddressLine04 TEXT,
    PostalAddressLine05 TEXT,
    PostalAddressLine06 TEXT,
    PostalAddressLine07 TEXT,
    PostalAddressLine08 TEXT,
    PostalAddressLine09 TEXT,
    PostalAddressForDisplay TEXT,
    PhoneNumbers TEXT,
    CostPerHour DECIMAL,
    VehicleRegistration TEXT,
    PDALoginID TEXT,
    GasCertRegistrationNumber TEXT
);

CREATE TABLE EngineerAvailability (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    Engineer TEXT,
    CalendarDate DATETIME,
    TimeBand INTEGER,
    EngineerAvailabilityType INTEGER,
    Notes TEXT
);

CREATE TABLE EngineerAvailabilityType (
    ObjectID INTEGER,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT
);

CREATE TABLE EngineerSpeciality (
    ObjectID INTEGER,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT
);

CREATE TABLE EngineerType (
    ObjectID INTEGER,
    UserID INTEGER,
    Active BOOLEAN,
    ObjectName TEXT
);

CREATE TABLE Equipment (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    EquipmentReferenceNumber TEXT,
    SiteLocation TEXT,
    EquipmentType INTEGER,
    EquipmentGCNo TEXT,
    EquipmentMake TEXT,
    EquipmentModel TEXT,
    Servisable BOOLEAN,
    LastDateOfService DATETIME,
    NextDateOfService DATETIME,
    Notes TEXT,
    SerialNumber TEXT
);

CREATE TABLE EquipmentType (
    ObjectID INTEGER,
    UserID INTEGER,
    Active BOOLEAN,
    ObjectName TEXT,
    DisplayOrder INTEGER
);

CREATE TABLE ISOData (
    ObjectID TEXT,
    PostalAddressLine01 TEXT,
    postalAddressLine02 TEXT,
    postalAddressLine04 TEXT,
    postalAddressLine03 TEXT,
    postalAddressLine05 TEXT,
    postalAddressLine06 TEXT,
    postalAddressLine07 TEXT,
    postalAddressLine08 TEXT,
    BillingAddressLine01 TEXT,
    BillingAddressLine02 TEXT,
    BillingAddressLine04 TEXT,
    BillingAddressLine03 TEXT,
    BillingAddressLine05 TEXT,
    BillingAddressLine06 TEXT,
    BillingAddressLine07 TEXT,
    BillingAddressLine08 TEXT
);

CREATE TABLE InvoiceMaster (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    Call TEXT,
    InvoiceReferenceNumber TEXT,
    InvoiceDate DATETIME,
    WorkDetails TEXT,
    SubTotal DECIMAL,
    Tax DECIMAL,
    GrandTotal DECIMAL,
    DiscountedSubTotal DECIMAL
);

CREATE TABLE JobStatus (
    ObjectID INTEGER,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT
);

CREATE TABLE JobTimeBand (
    ObjectID INTEGER,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT
);

CREATE TABLE Jobs (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    JobReferenceNumber TEXT,
    Call TEXT,
    Engineer TEXT,
    JobStatus INTEGER,
    PredictedStartTime DATETIME,
    PredictedEndTime DATETIME,
    AllocatedTime INTEGER,
    StartTime DATETIME,
    EndTime DATETIME,
    SpendTime INTEGER,
    JobTimeBand INTEGER,
    IsFirstCall BOOLEAN,
    IsLastCall BOOLEAN,
    Notes TEXT,
    OriginatedAt TEXT,
    JobLoggedOn DATETIME,
    JoblLoggedBy TEXT,
    FaultReported TEXT,
    SpecialInstructions TEXT,
    WorkRequired TEXT,
    WorkCompleted TEXT,
    IsSynced INTEGER,
    JobCompleted BOOLEAN,
    EstimateAttached BOOLEAN,
    MaterialChecklist BOOLEAN,
    CertificateNumber TEXT,
    PartsUserd TEXT,
    UnusedPartsReturned BOOLEAN,
    TenantSignature BLOB,
    EngineerSignature BLOB,
    FlueChecked BOOLEAN,
    VentilationChecked BOOLEAN,
    BurnerPressureGasRate TEXT,
    GasSupplySoundnessCheck BOOLEAN,
    ApplienceSafeForUse BOOLEAN,
    WarningNoticeIssued BOOLEAN,
    TempHeatingIssued BOOLEAN
);

CREATE TABLE PDASession (
    UserName TEXT,
    SessionID TEXT
);

CREATE TABLE PDAUserManager (
    UserName TEXT,
    ObjectID TEXT
);

CREATE TABLE PDA_CP12Certificate_Detail_AppDetailsAndInspection (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    PDA_CP12Certificate_Master TEXT,
    Equipment TEXT,
    EquipmentTypeObjectID INTEGER,
    EquipmentType TEXT,
    LandLordsAppliance BOOLEAN,
    Location TEXT,
    EquipmentMake TEXT,
    EquipmentModel TEXT,
    FlueType TEXT,
    OperatingPessure TEXT,
    SaftyDevicesCorrectOperation TEXT,
    VentilationProvisionSatisfactory BOOLEAN,
    CombustionAnalyserReading TEXT,
    VisualConditionOfFlue TEXT,
    FluePerformanceChecks TEXT,
    SpillageTest TEXT,
    FlueTerminationSatisfactory TEXT,
    ApplianceServicedInspected TEXT,
    ApplianceSafeToUse BOOLEAN,
    Sequence INTEGER
);

CREATE TABLE PDA_CP12Certificate_Detail_FaultsAndRemedial (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    PDA_CP12Certificate_Master TEXT,
    DetsilsOfFault TEXT,
    RemedialActionTaken TEXT,
    PDNoticeIssued BOOLEAN,
    Sequence INTEGER
);

CREATE TABLE PDA_CP12Certificate_Master (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    Job TEXT,
    Engineer TEXT,
    EngineerRegNo TEXT,
    SiteLocation TEXT,
    ContactPerson TEXT,
    PostalAddress TEXT,
    MobilePhone TEXT,
    LandPhone TEXT,
    CP12CertificateSerialNumber TEXT,
    CookerChain BOOLEAN,
    EarthBonding BOOLEAN,
    x3AMPFuse BOOLEAN,
    LabelAffixed BOOLEAN,
    SomkeAlarm BOOLEAN,
    SomkeAlarmLocation BOOLEAN,
    CO2Alarm BOOLEAN,
    GasInstallationPipeworkSatisfactoryVisualInspection BOOLEAN,
    EmergencyControllAccsessible BOOLEAN,
    SatisfactoryGasTightnessTest TEXT,
    EngineerSignature BLOB,
    TenantSignature BLOB,
    EngineerName TEXT,
    TenantName TEXT,
    DateOfIssue DATETIME,
    NumberOfAppliancesTested INTEGER,
    CertUploaded BOOLEAN
);

CREATE TABLE SiteLocation (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    SiteReferenceNumber TEXT,
    ExternalReferenceNumber TEXT,
    Customer TEXT,
    SiteType INTEGER,
    SiteStatus INTEGER,
    ContactPerson TEXT,
    PostalAddressLine01 TEXT,
    PostalAddressLine02 TEXT,
    PostalAddressLine03 TEXT,
    PostalAddressLine04 TEXT,
    PostalAddressLine05 TEXT,
    PostalAddressLine06 TEXT,
    PostalAddressLine07 TEXT,
    PostalAddressLine08 TEXT,
    PostalAddressLine09 TEXT,
    PostalAddressForDisplay TEXT,
    BillingAddressLine01 TEXT,
    BillingAddressLine02 TEXT,
    BillingAddressLine03 TEXT,
    BillingAddressLine04 TEXT,
    BillingAddressLine05 TEXT,
    BillingAddressLine06 TEXT,
    BillingAddressLine07 TEXT,
    BillingAddressLine08 TEXT,
    BillingAddressLine09 TEXT,
    BillingAddressForDisplay TEXT,
    PhoneNumber TEXT,
    FaxNumber TEXT,
    EmailAddress TEXT,
    GPSX REAL,
    GPSY REAL,
    GPSZ REAL,
    Notes TEXT,
    CP12Enable BOOLEAN,
    OwnServiceContract BOOLEAN,
    OwnServiceContractExpiresOn DATETIME,
    TextMessageNumber TEXT
);

CREATE TABLE SparePartPriceList (
    ObjectID TEXT,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT,
    ItemCode TEXT,
    ItemDescription TEXT,
    UnitPrice DECIMAL
);

CREATE TABLE SystemsSettings (
    ObjectKEY TEXT,
    ObjectTEXT TEXT
);

CREATE TABLE TimeBand (
    ObjectID INTEGER,
    UserID TEXT,
    Active BOOLEAN,
    ObjectName TEXT
);
