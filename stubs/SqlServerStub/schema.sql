-- Stand-in for the health-check system's database: the tables the program reads, with only the
-- columns its queries name and the keys they join on. Dates are kept as text, yyyy-MM-dd HH:mm:ss.fff.
create table Customer (CustomerID nvarchar(50) primary key, Name nvarchar(50), ArchivesNum nvarchar(50), Sex nvarchar(10),
    Birthday datetime, IDCardNo nvarchar(20), Mobile nvarchar(20), Email nvarchar(50));
create table CustomerReg (CustomerRegID nvarchar(50) primary key, CustomerID nvarchar(50), ClientRegID nvarchar(50), Age int,
    WebQueryCode nvarchar(50), ItemSuitIDName nvarchar(200), CheckDate datetime, CheckState int);
create table CustomerSummarize (CustomerRegID nvarchar(50) primary key, ConclusionDate datetime);
create table CustomerRegItem (CustomerRegID nvarchar(50), DepartmentID nvarchar(50), ItemGroupID nvarchar(50), ItemID nvarchar(50),
    ItemFlag nvarchar(50), ItemResultNum float, ItemResultChar nvarchar(200), Symbol nvarchar(10), DoctorID nvarchar(50),
    EmployeeID nvarchar(50), CheckDate datetime, strSign nvarchar(50));
create table CustomerRegItemGroup (CustomerRegID nvarchar(50), DepartmentID nvarchar(50), ItemGroupID nvarchar(50),
    ItemType nvarchar(20), CheckDate datetime, CheckState int);
create table CustomerRegOfficeAndSummary (CustomerRegID nvarchar(50), DepartmentID nvarchar(50));
create table ClientInfo (ClientID nvarchar(50) primary key);
create table ClientReg (ClientRegID nvarchar(50) primary key, ClientID nvarchar(50));
create table ClientTeamCost (ClientRegID nvarchar(50));
create table ClientTeamInfo (ClientRegID nvarchar(50));
create table Employee (EmployeeID nvarchar(50) primary key, EmployeeNum nvarchar(50), EmployeeName nvarchar(50), HelpChar nvarchar(50),
    Sex nvarchar(10), Age int, Birthday datetime, Mobile nvarchar(20), Address nvarchar(200), State int, Duty nvarchar(50),
    DepartmentID nvarchar(50), Available bit);
create table Department (DepartmentID nvarchar(50) primary key, DepartmentName nvarchar(50), HelpChar nvarchar(50),
    DepartmentCategory nvarchar(50), DepartmentDuty nvarchar(50), Sex nvarchar(10), Available bit, HaveSummary bit,
    Remark nvarchar(200), OrderNum int, MaxCheckDay int, DynamicSortNum int);
create table ItemInfo (ItemID nvarchar(50) primary key, IsSummary bit, IsSummaryName nvarchar(50), ItemName nvarchar(50),
    HelpChar nvarchar(50), Sex nvarchar(10), MinAge int, MaxAge int, ItemType nvarchar(20), Price decimal(18,2),
    CostPrice decimal(18,2), Unit nvarchar(20), ItemFlag nvarchar(50), Notice nvarchar(200), Remark nvarchar(200), Available bit,
    DepartmentID nvarchar(50), OrderNum int, Formula nvarchar(200), [Constraint] nvarchar(200), MoneyType nvarchar(20),
    ImageNum int, Categories nvarchar(50));
create table ItemStandard (ItemID nvarchar(50));
create table ItemGroup (ItemGroupID nvarchar(50) primary key, ItemGroupName nvarchar(50), HelpChar nvarchar(50), Sex nvarchar(10),
    MinAge int, MaxAge int, Price decimal(18,2), CostPrice decimal(18,2), ItemGroupFlag nvarchar(50), Notice nvarchar(200),
    Avilable bit, Remake nvarchar(200), DepartmentID nvarchar(50), OrderNum int, Categories nvarchar(50));
create table ItemGroup_ItemRelationship (ItemGroupID nvarchar(50), ItemID nvarchar(50));
create table ItemSuit (ItemSuitID nvarchar(50) primary key);
create table ItemSuit_ItemRelationship (ItemSuitID nvarchar(50), ItemGroupID nvarchar(50));
