/*
 * Exposes languages as a read-only, untyped ArrayList, so callers must cast its elements.
 */
using System.Collections;

namespace ZalmeDor.IServices
{
	public interface ILanguageManager
	{
		ArrayList Languages{get;}
	}
}
