-- Sifrarnici: tarifi, edinechni merki, proizvodi, komintenti, lica, nachini na plakjanje i magacini,
-- so pochetnite redovi na nova firma (sekoj se dodava samo ako go nema, za /syn), i pogledite
-- shto gi spojuvaat stavkite i lagerot so proizvodite.
CREATE TABLE tblTarifa (
    Tarifa nvarchar(5) NOT NULL PRIMARY KEY,
    TarifaIme nvarchar(50) NULL,
    Procent float NOT NULL
)
GO
INSERT INTO tblTarifa (Tarifa, TarifaIme, Procent) SELECT N'А', N'Општа стапка', 18 WHERE NOT EXISTS (SELECT * FROM tblTarifa WHERE Tarifa = N'А')
INSERT INTO tblTarifa (Tarifa, TarifaIme, Procent) SELECT N'Б', N'Повластена стапка', 5 WHERE NOT EXISTS (SELECT * FROM tblTarifa WHERE Tarifa = N'Б')
INSERT INTO tblTarifa (Tarifa, TarifaIme, Procent) SELECT N'В', N'Ослободено од ДДВ', 0 WHERE NOT EXISTS (SELECT * FROM tblTarifa WHERE Tarifa = N'В')
GO
CREATE TABLE tblEdinecnaMerka (
    Edmerka nvarchar(10) NOT NULL PRIMARY KEY,
    EdmerkaIme nvarchar(50) NULL
)
GO
INSERT INTO tblEdinecnaMerka (Edmerka, EdmerkaIme) SELECT N'ком', N'Парче' WHERE NOT EXISTS (SELECT * FROM tblEdinecnaMerka WHERE Edmerka = N'ком')
INSERT INTO tblEdinecnaMerka (Edmerka, EdmerkaIme) SELECT N'кг', N'Килограм' WHERE NOT EXISTS (SELECT * FROM tblEdinecnaMerka WHERE Edmerka = N'кг')
INSERT INTO tblEdinecnaMerka (Edmerka, EdmerkaIme) SELECT N'л', N'Литар' WHERE NOT EXISTS (SELECT * FROM tblEdinecnaMerka WHERE Edmerka = N'л')
INSERT INTO tblEdinecnaMerka (Edmerka, EdmerkaIme) SELECT N'м', N'Метар' WHERE NOT EXISTS (SELECT * FROM tblEdinecnaMerka WHERE Edmerka = N'м')
INSERT INTO tblEdinecnaMerka (Edmerka, EdmerkaIme) SELECT N'час', N'Час' WHERE NOT EXISTS (SELECT * FROM tblEdinecnaMerka WHERE Edmerka = N'час')
INSERT INTO tblEdinecnaMerka (Edmerka, EdmerkaIme) SELECT N'усл', N'Услуга' WHERE NOT EXISTS (SELECT * FROM tblEdinecnaMerka WHERE Edmerka = N'усл')
GO
CREATE TABLE tblProizvod (
    ProizvodSifra nvarchar(20) NOT NULL PRIMARY KEY,
    ProizvodIme nvarchar(100) NOT NULL,
    Edmerka nvarchar(10) NULL,
    Tarifa nvarchar(5) NULL,
    ProdaznaCena float NOT NULL DEFAULT 0,
    DomasenProizvod bit NOT NULL DEFAULT 0,
    AvtomatskaKolicina bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE tblKomintent (
    Firma nvarchar(20) NOT NULL PRIMARY KEY,
    Ime nvarchar(100) NOT NULL,
    Adresa nvarchar(100) NULL,
    Mesto nvarchar(50) NULL,
    PostenskiBroj nvarchar(10) NULL,
    Drzava nvarchar(50) NULL
)
GO
CREATE TABLE tblLice (
    Lice nvarchar(20) NOT NULL PRIMARY KEY,
    LiceIme nvarchar(100) NOT NULL,
    Operator int NULL,
    SifraFiskalen int NULL,
    OperatorskoMesto int NULL,
    Aktivno nvarchar(1) NULL,
    Jazik nvarchar(5) NULL
)
GO
INSERT INTO tblLice (Lice, LiceIme, Operator, SifraFiskalen, OperatorskoMesto, Aktivno, Jazik) SELECT N'01', N'Администратор', 1, 1, 1, N'D', N'mk' WHERE NOT EXISTS (SELECT * FROM tblLice WHERE Lice = N'01')
GO
CREATE TABLE tblNacinNaPlacanje (
    Placanje nvarchar(5) NOT NULL PRIMARY KEY,
    PlacanjeIme nvarchar(50) NOT NULL,
    DefaultPlacanje bit NOT NULL DEFAULT 0
)
GO
INSERT INTO tblNacinNaPlacanje (Placanje, PlacanjeIme, DefaultPlacanje) SELECT N'G', N'Готовинско', 1 WHERE NOT EXISTS (SELECT * FROM tblNacinNaPlacanje WHERE Placanje = N'G')
INSERT INTO tblNacinNaPlacanje (Placanje, PlacanjeIme, DefaultPlacanje) SELECT N'V', N'Вирманско', 0 WHERE NOT EXISTS (SELECT * FROM tblNacinNaPlacanje WHERE Placanje = N'V')
INSERT INTO tblNacinNaPlacanje (Placanje, PlacanjeIme, DefaultPlacanje) SELECT N'K', N'Кредитна картичка', 0 WHERE NOT EXISTS (SELECT * FROM tblNacinNaPlacanje WHERE Placanje = N'K')
INSERT INTO tblNacinNaPlacanje (Placanje, PlacanjeIme, DefaultPlacanje) SELECT N'C', N'Чек', 0 WHERE NOT EXISTS (SELECT * FROM tblNacinNaPlacanje WHERE Placanje = N'C')
GO
CREATE TABLE tblMagacin (
    MagacinID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MagacinSifra nvarchar(10) NOT NULL,
    MagacinIme nvarchar(50) NULL
)
GO
INSERT INTO tblMagacin (MagacinSifra, MagacinIme) SELECT N'01', N'Главен магацин' WHERE NOT EXISTS (SELECT * FROM tblMagacin WHERE MagacinSifra = N'01')
GO
CREATE VIEW viewFakturaStavkiSoProizvodi AS
SELECT s.DokumentID, s.RedenBroj, s.ProizvodSifra, s.ProizvodIme, s.Kolicina, s.ProdaznaCena, s.Edmerka,
    s.Tarifa, s.TarifaProcent, s.RabatProcent, s.DomasenProizvod AS StavkaDomasenProizvod,
    p.DomasenProizvod, p.AvtomatskaKolicina
FROM tblIzleznaFakturaStavka s LEFT JOIN tblProizvod p ON p.ProizvodSifra = s.ProizvodSifra
GO
CREATE VIEW ViewPocetenLager AS
SELECT m.MagacinID, p.ProizvodSifra, p.ProizvodIme, p.Edmerka, p.Tarifa, p.ProdaznaCena, m.Kolicina,
    m.NabavnaCena, m.SrednaCena, m.PlanskaCena, m.ProdaznaCena0, m.ProdaznaCena1, m.ProdaznaCena2, m.MaloprodaznaCena
FROM tblProizvod p LEFT JOIN tblMagacinSintetika m ON m.ProizvodSifra = p.ProizvodSifra
GO
CREATE VIEW ViewLagerLista AS
SELECT m.MagacinID, m.ProizvodSifra, p.ProizvodIme, p.Edmerka, p.Tarifa, m.Kolicina, m.NabavnaCena, m.SrednaCena,
    m.PlanskaCena, m.ProdaznaCena0, m.ProdaznaCena1, m.ProdaznaCena2, m.MaloprodaznaCena
FROM tblMagacinSintetika m INNER JOIN tblProizvod p ON p.ProizvodSifra = m.ProizvodSifra
GO
