-- Base tables of a company/year database. Columns are those the program's SQL reads and writes.
-- Outgoing invoices (header); DokumentID is assigned by the program.
CREATE TABLE [dbo].[tblIzleznaFaktura] (
	[DokumentID] [int] NOT NULL PRIMARY KEY,
	[Broj] [nvarchar] (50) NULL,
	[Nalog] [float] NULL,
	[Firma] [nvarchar] (50) NULL,
	[Datum] [datetime] NULL,
	[DatumNaDDO] [datetime] NULL,
	[RokNaPlacanje] [int] NULL,
	[ZiroSmetka] [nvarchar] (50) NULL,
	[ZiroSmetkaIme] [nvarchar] (100) NULL,
	[DeponentnaBanka] [nvarchar] (100) NULL,
	[Placanje] [nvarchar] (50) NULL,
	[RabatProcent] [float] NULL,
	[Transport] [float] NULL,
	[ManipulativniTrosoci] [float] NULL,
	[Komentar] [nvarchar] (1000) NULL,
	[Fakturant] [nvarchar] (50) NULL,
	[StokataJaPrimil] [nvarchar] (100) NULL,
	[Direktor] [nvarchar] (100) NULL,
	[DDV] [float] NULL,
	[IznosSoDDV] [float] NULL,
	[NetoBezDDV] [float] NULL,
	[TipNaIzleznaFaktura] [int] NULL,
	[Posrednik] [nvarchar] (50) NULL,
	[IspratnicaBroj] [nvarchar] (50) NULL,
	[Valuta] [nvarchar] (10) NULL,
	[SredenKurs] [float] NULL,
	[Magacin] [nvarchar] (50) NULL,
	[Paleti] [int] NULL,
	[Paketi] [int] NULL,
	[BrutoKG] [float] NULL,
	[NetoKG] [float] NULL
)
GO

-- Invoice lines; RedenBroj is the line number within the document.
CREATE TABLE [dbo].[tblIzleznaFakturaStavka] (
	[DokumentID] [int] NOT NULL,
	[RedenBroj] [int] NULL,
	[ProizvodSifra] [nvarchar] (50) NULL,
	[ProizvodIme] [nvarchar] (255) NULL,
	[Kolicina] [float] NULL,
	[ProdaznaCena] [float] NULL,
	[Edmerka] [nvarchar] (20) NULL,
	[Tarifa] [nvarchar] (20) NULL,
	[TarifaProcent] [float] NULL,
	[RabatProcent] [float] NULL,
	[DomasenProizvod] [bit] NULL
)
GO
CREATE INDEX [IX_tblIzleznaFakturaStavka_DokumentID] ON [dbo].[tblIzleznaFakturaStavka] ([DokumentID])
GO

-- Payments against invoices.
CREATE TABLE [dbo].[tblUplati] (
	[UplataID] [int] IDENTITY (1, 1) NOT NULL PRIMARY KEY,
	[DokumentID] [int] NOT NULL,
	[TipDokument] [nvarchar] (50) NULL,
	[Broj] [int] NULL,
	[Datum] [datetime] NULL,
	[Iznos] [float] NULL,
	[Opis] [nvarchar] (255) NULL
)
GO

-- Invoice captions per language (export invoices); every caption is text.
CREATE TABLE [dbo].[tblFakturaJazik] (
	[FakturaJazikOznaka] [nvarchar] (10) NOT NULL PRIMARY KEY,
	[FakturaJazik] [nvarchar] (50) NULL,
	[Telefon] [nvarchar] (100) NULL,
	[Telefax] [nvarchar] (100) NULL,
	[FakturaBroj] [nvarchar] (100) NULL,
	[FakturaDatum] [nvarchar] (100) NULL,
	[RedenBroj] [nvarchar] (100) NULL,
	[ProizvodOpis] [nvarchar] (100) NULL,
	[EdinecnaMerka] [nvarchar] (100) NULL,
	[Kolicina] [nvarchar] (100) NULL,
	[Cena] [nvarchar] (100) NULL,
	[ProizvodRabat] [nvarchar] (100) NULL,
	[ProizvodTotal] [nvarchar] (100) NULL,
	[Total] [nvarchar] (100) NULL,
	[ZiroSmetka] [nvarchar] (100) NULL,
	[Banka] [nvarchar] (100) NULL,
	[IBAN] [nvarchar] (100) NULL,
	[SWIFT] [nvarchar] (100) NULL,
	[Fakturant] [nvarchar] (100) NULL,
	[Direktor] [nvarchar] (100) NULL,
	[RabatDokument] [nvarchar] (100) NULL,
	[VkupenBrutoRabat] [nvarchar] (100) NULL,
	[Paleti] [nvarchar] (100) NULL,
	[Paketi] [nvarchar] (100) NULL,
	[BrutoKG] [nvarchar] (100) NULL,
	[NetoKG] [nvarchar] (100) NULL,
	[FreeVAT] [nvarchar] (100) NULL,
	[DecimalSimbol] [nvarchar] (5) NULL,
	[GroupSimbol] [nvarchar] (5) NULL
)
GO

-- Stock per warehouse and product (synthetic); prices are read with Convert.ToSingle, so none is NULL.
CREATE TABLE [dbo].[tblMagacinSintetika] (
	[MagacinID] [int] NOT NULL,
	[ProizvodSifra] [nvarchar] (50) NOT NULL,
	[Kolicina] [float] NOT NULL DEFAULT (0),
	[NabavnaCena] [float] NOT NULL DEFAULT (0),
	[SrednaCena] [float] NOT NULL DEFAULT (0),
	[PlanskaCena] [float] NOT NULL DEFAULT (0),
	[ProdaznaCena0] [float] NOT NULL DEFAULT (0),
	[ProdaznaCena1] [float] NOT NULL DEFAULT (0),
	[ProdaznaCena2] [float] NOT NULL DEFAULT (0),
	[MaloprodaznaCena] [float] NOT NULL DEFAULT (0),
	CONSTRAINT [PK_tblMagacinSintetika] PRIMARY KEY ([MagacinID], [ProizvodSifra])
)
GO

-- Stock movements (analytic); VI is 'V' (in) or 'I' (out).
CREATE TABLE [dbo].[tblMagacinAnalitika] (
	[MagacinID] [int] NOT NULL,
	[ProizvodSifra] [nvarchar] (50) NOT NULL,
	[DatumOdKompjuterot] [datetime] NULL,
	[DatumNaKnizenje] [datetime] NULL,
	[DatumNaDokumentot] [datetime] NULL,
	[VI] [nchar] (1) NULL,
	[Kolicina] [float] NULL,
	[OstanataKolicina] [float] NULL,
	[NabavnaCena] [float] NULL,
	[SrednaCena] [float] NULL,
	[PlanskaCena] [float] NULL,
	[ProdaznaCena] [float] NULL,
	[Nalog] [float] NULL,
	[DokumentID] [int] NULL,
	[NumeracijaNADokumentot] [nchar] (3) NULL,
	[Broj] [nvarchar] (50) NULL,
	[ManuelInput] [bit] NULL,
	[ManuelCorrection] [bit] NULL
)
GO
CREATE INDEX [IX_tblMagacinAnalitika_DokumentID] ON [dbo].[tblMagacinAnalitika] ([DokumentID], [MagacinID])
GO

-- Archive number of the last invoice; the program updates every row, so it holds one row.
CREATE TABLE [dbo].[tblArhiva] (
	[ArhivskiBroj] [nvarchar] (50) NULL
)
GO

-- Program settings and their defaults. Tip: 0 String, 1 Int, 2 Float, 3 Double.
CREATE TABLE [dbo].[tblKonfiguracija] (
	[ImeID] [nvarchar] (50) NOT NULL PRIMARY KEY,
	[Vrednost] [nvarchar] (255) NULL,
	[Tip] [int] NOT NULL DEFAULT (0),
	[Dolzina] [int] NOT NULL DEFAULT (0),
	[Opis] [nvarchar] (255) NULL,
	[Ogranicuvanje] [int] NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[tblKonfiguracijaDefault] (
	[ImeID] [nvarchar] (50) NOT NULL PRIMARY KEY,
	[Vrednost] [nvarchar] (255) NULL,
	[Tip] [int] NOT NULL DEFAULT (0),
	[Dolzina] [int] NOT NULL DEFAULT (0),
	[Opis] [nvarchar] (255) NULL,
	[Ogranicuvanje] [int] NOT NULL DEFAULT (0)
)
GO
