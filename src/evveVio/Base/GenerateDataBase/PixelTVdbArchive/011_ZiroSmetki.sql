CREATE TABLE tblZiroSmetka (
    ZiroSmetkaID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ZiroSmetka nvarchar(50) NOT NULL,
    DeponentnaBanka nvarchar(100) NULL,
    TipSmetka bit NOT NULL,
    IBAN nvarchar(50) NULL,
    SWIFT nvarchar(20) NULL
)
GO
