using System;

namespace evveVio.Fiskalizacija
{
	/// <summary>
	/// X izveshtaj (bez nuliranje) na fiskalniot pechatach: "IZVESTAJ;X".
	/// </summary>
	public class CIzvestajBEZNuliranje
	{
		private CFiskalnaKomanda m_Komanda;

		public CIzvestajBEZNuliranje(string fiscPrint, string fiscPath)
		{
			m_Komanda = new CFiskalnaKomanda(fiscPrint, fiscPath);
		}

		public void IzvestajBEZNuliranje()
		{
			m_Komanda.Zapisi(CFiskalnaKomanda.Red("IZVESTAJ", "X"));
		}
	}
}
