-- The company's own data (one row): printed on retail receipts and invoices; a tax number that
-- starts with MK marks a VAT payer.
CREATE TABLE tblKorisnik (
    Ime nvarchar(100) NOT NULL,
    Adresa nvarchar(100) NULL,
    Mesto nvarchar(50) NULL,
    Telefon nvarchar(50) NULL,
    Telefax nvarchar(50) NULL,
    DanocenBroj nvarchar(20) NULL,
    Email nvarchar(100) NULL,
    OsnovenSud nvarchar(100) NULL
)
GO
