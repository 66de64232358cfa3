/*
 * Each class turns a fixed list of resource keys into a string array when it is constructed, then
 * hands those strings out by index. The constructor calls GetObject on the given ResourceSet once
 * per key, in listed order, and casts each result to string, so a key's position in the list is
 * the index a caller must pass. Where a class declares public _SEQ constants, each one equals the
 * position of the key with the same suffix, with the _NU key at 0. Strings are read once, so later
 * changes to the ResourceSet are not seen. Only the first class also derives from BLiteral.
 */
using System.Windows.Forms;

namespace Pair_ELNERO
{
	// XGameMenuCaptionArticle
	public class XGameMenuCaption_Article : BLiteral
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		public const string	XGAMEMENUCAPTION_NU_KEYS	= "XGAMEMENUCAPTION_NU";
		/// <summary>
		/// Each key is the resource name looked up for one position; editing a key's text changes
		/// which resource is read, not the index it is stored at.
		/// </summary>
		public const string	XGAMEMENUCAPTION_01_KEYS	= "XGAMEMENUCAPTION_01";
		public const string	XGAMEMENUCAPTION_02_KEYS	= "XGAMEMENUCAPTION_02";
		public const string	XGAMEMENUCAPTION_03_KEYS	= "XGAMEMENUCAPTION_03";
		public const string	XGAMEMENUCAPTION_04_KEYS	= "XGAMEMENUCAPTION_04";
		public const string	XGAMEMENUCAPTION_05_KEYS	= "XGAMEMENUCAPTION_05";
		public const string	XGAMEMENUCAPTION_06_KEYS	= "XGAMEMENUCAPTION_06";
		/// <summary>
		/// Each _SEQ value is an array index: XGAMEMENUCAPTION_04_SEQ is 4, so the getter returns
		/// the fifth entry, the one read with XGAMEMENUCAPTION_04_KEYS.
		/// </summary>
		public const int	XGAMEMENUCAPTION_NU_SEQ		= 0;
		public const int	XGAMEMENUCAPTION_01_SEQ		= 1;
		public const int	XGAMEMENUCAPTION_02_SEQ		= 2;
		public const int	XGAMEMENUCAPTION_03_SEQ		= 3;
		public const int	XGAMEMENUCAPTION_04_SEQ		= 4;
		public const int	XGAMEMENUCAPTION_05_SEQ		= 5;
		public const int	XGAMEMENUCAPTION_06_SEQ		= 6;
		private const int	XGAMEMENUCAPTION_MIN		= 0;
		/// <summary>
		/// The array below is sized MAX + 1, that is 7, and C# rejects a sized array whose
		/// initializer count differs, so adding a key means raising this value too.
		/// </summary>
		private const int	XGAMEMENUCAPTION_MAX		= 6;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xgamemenucaption;

		/// <summary>
		/// As a BLiteral subclass, each instance also carries the frame, status, sequence and
		/// directive fields; the base constructor runs first and sets nothing.
		/// </summary>
		public XGameMenuCaption_Article(System.Resources.ResourceSet res_set)
		{
			// A resource that is not a string makes the cast throw InvalidCastException here, and
			// a null res_set fails at the first GetObject call with NullReferenceException, so no
			// half-built instance is returned.
			string_xgamemenucaption = new string[XGAMEMENUCAPTION_MAX + 1] {
				(string)res_set.GetObject(XGAMEMENUCAPTION_NU_KEYS),
				(string)res_set.GetObject(XGAMEMENUCAPTION_01_KEYS),
				(string)res_set.GetObject(XGAMEMENUCAPTION_02_KEYS),
				(string)res_set.GetObject(XGAMEMENUCAPTION_03_KEYS),
				(string)res_set.GetObject(XGAMEMENUCAPTION_04_KEYS),
				(string)res_set.GetObject(XGAMEMENUCAPTION_05_KEYS),
				(string)res_set.GetObject(XGAMEMENUCAPTION_06_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xgamemenucaption_get(int seq)
		{
			// seq is not checked: 0 to 6 return an entry, anything else throws
			// IndexOutOfRangeException, and an entry that came back null from GetObject is
			// returned as null.
			return string_xgamemenucaption[seq];
		}
	}

	// XLevelCaptionArticle
	public class XLevelCaption_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		private const string	XLEVELCAPTION_NU_KEYS	= "XLEVELCAPTION_NU";
		/// <summary>
		/// These keys are private and the class has no _SEQ constants, so callers pass the raw
		/// index: 0 for the _NU entry, 1 for the _01 entry.
		/// </summary>
		private const string	XLEVELCAPTION_01_KEYS	= "XLEVELCAPTION_01";
		private const int		XLEVELCAPTION_MIN		= 0;
		/// <summary>
		/// Sizes the array as MAX + 1 = 2, which must match the two initializers below.
		/// </summary>
		private const int		XLEVELCAPTION_MAX		= 1;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xlevelcaption;

		public XLevelCaption_Article(System.Resources.ResourceSet res_set)
		{
			// Reads both resources in key order; a non-string value throws InvalidCastException
			// from the cast.
			string_xlevelcaption = new string[XLEVELCAPTION_MAX + 1] {
				(string)res_set.GetObject(XLEVELCAPTION_NU_KEYS),
				(string)res_set.GetObject(XLEVELCAPTION_01_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xlevelcaption_get(int seq)
		{
			// Any seq other than 0 or 1 throws IndexOutOfRangeException.
			return string_xlevelcaption[seq];
		}
	}

	// XPopupCaptionArticle
	public class XPopupCaption_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		private const string	XPOPUPCAPTION_NU_KEYS	= "XPOPUPCAPTION_NU";
		/// <summary>
		/// As with the level captions, the keys are private and no _SEQ names exist, so callers
		/// rely on the digits in each key: index 10 reads the XPOPUPCAPTION_10 entry.
		/// </summary>
		private const string	XPOPUPCAPTION_01_KEYS	= "XPOPUPCAPTION_01";
		private const string	XPOPUPCAPTION_02_KEYS	= "XPOPUPCAPTION_02";
		private const string	XPOPUPCAPTION_03_KEYS	= "XPOPUPCAPTION_03";
		private const string	XPOPUPCAPTION_04_KEYS	= "XPOPUPCAPTION_04";
		private const string	XPOPUPCAPTION_05_KEYS	= "XPOPUPCAPTION_05";
		private const string	XPOPUPCAPTION_06_KEYS	= "XPOPUPCAPTION_06";
		private const string	XPOPUPCAPTION_07_KEYS	= "XPOPUPCAPTION_07";
		private const string	XPOPUPCAPTION_08_KEYS	= "XPOPUPCAPTION_08";
		private const string	XPOPUPCAPTION_09_KEYS	= "XPOPUPCAPTION_09";
		private const string	XPOPUPCAPTION_10_KEYS	= "XPOPUPCAPTION_10";
		private const int		XPOPUPCAPTION_MIN		= 0;
		private const int		XPOPUPCAPTION_MAX		= 1;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xpopupcaption;

		public XPopupCaption_Article(System.Resources.ResourceSet res_set)
		{
			// The array has no explicit size, so its length is the eleven keys listed, giving
			// valid indexes 0 to 10; adding a key here extends the range with no other change.
			string_xpopupcaption = new string[] {
				(string)res_set.GetObject(XPOPUPCAPTION_NU_KEYS),
				(string)res_set.GetObject(XPOPUPCAPTION_01_KEYS),
				(string)res_set.GetObject(XPOPUPCAPTION_02_KEYS),
				(string)res_set.GetObject(XPOPUPCAPTION_03_KEYS),
				(string)res_set.GetObject(XPOPUPCAPTION_04_KEYS),
				(string)res_set.GetObject(XPOPUPCAPTION_05_KEYS),
				(string)res_set.GetObject(XPOPUPCAPTION_06_KEYS),
				(string)res_set.GetObject(XPOPUPCAPTION_07_KEYS),
				(string)res_set.GetObject(XPOPUPCAPTION_08_KEYS),
				(string)res_set.GetObject(XPOPUPCAPTION_09_KEYS),
				(string)res_set.GetObject(XPOPUPCAPTION_10_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xpopupcaption_get(int seq)
		{
			// seq 10 returns the last entry; 11 or a negative value throws
			// IndexOutOfRangeException.
			return string_xpopupcaption[seq];
		}
	}

	// XScoreCaptionArticle
	public class XScoreCaption_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		private const string	XSCORECAPTION_NU_KEYS	= "XSCORECAPTION_NU";
		/// <summary>
		/// Private keys with no _SEQ names: index 0 reads the _NU entry and 1 the _01 entry.
		/// </summary>
		private const string	XSCORECAPTION_01_KEYS	= "XSCORECAPTION_01";
		private const int		XSCORECAPTION_MIN		= 0;
		private const int		XSCORECAPTION_MAX		= 1;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xscorecaption;

		public XScoreCaption_Article(System.Resources.ResourceSet res_set)
		{
			// Length is MAX + 1 = 2, matching the two keys; each cast fails with
			// InvalidCastException if the resource is not a string.
			string_xscorecaption = new string[XSCORECAPTION_MAX + 1] {
				(string)res_set.GetObject(XSCORECAPTION_NU_KEYS),
				(string)res_set.GetObject(XSCORECAPTION_01_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xscorecaption_get(int seq)
		{
			// Indexes outside 0 and 1 throw IndexOutOfRangeException.
			return string_xscorecaption[seq];
		}
	}

	// XOptionCaptionArticle
	public class XOptionCaption_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		public const string	XOPTIONCAPTION_NU_KEYS		= "XOPTIONCAPTION_NU";
		public const string	XOPTIONCAPTION_01_KEYS		= "XOPTIONCAPTION_01";
		public const string	XOPTIONCAPTION_02_KEYS		= "XOPTIONCAPTION_02";
		public const string	XOPTIONCAPTION_03_KEYS		= "XOPTIONCAPTION_03";
		public const string	XOPTIONCAPTION_04_KEYS		= "XOPTIONCAPTION_04";
		public const string	XOPTIONCAPTION_05_KEYS		= "XOPTIONCAPTION_05";
		/// <summary>
		/// The _SEQ values run 0 to 5 and line up with the six keys above in the same order, so
		/// XOPTIONCAPTION_03_SEQ reads the resource named by XOPTIONCAPTION_03_KEYS.
		/// </summary>
		public const int	XOPTIONCAPTION_NU_SEQ		= 0;
		public const int	XOPTIONCAPTION_01_SEQ		= 1;
		public const int	XOPTIONCAPTION_02_SEQ		= 2;
		public const int	XOPTIONCAPTION_03_SEQ		= 3;
		public const int	XOPTIONCAPTION_04_SEQ		= 4;
		public const int	XOPTIONCAPTION_05_SEQ		= 5;
		private const int	XOPTIONCAPTION_MIN			= 0;
		private const int	XOPTIONCAPTION_MAX			= 1;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xoptioncaption;

		public XOptionCaption_Article(System.Resources.ResourceSet res_set)
		{
			// Length comes from the six keys listed, so indexes 0 to 5 are valid; reordering the
			// list would shift which string each _SEQ constant returns.
			string_xoptioncaption = new string[] {
				(string)res_set.GetObject(XOPTIONCAPTION_NU_KEYS),
				(string)res_set.GetObject(XOPTIONCAPTION_01_KEYS),
				(string)res_set.GetObject(XOPTIONCAPTION_02_KEYS),
				(string)res_set.GetObject(XOPTIONCAPTION_03_KEYS),
				(string)res_set.GetObject(XOPTIONCAPTION_04_KEYS),
				(string)res_set.GetObject(XOPTIONCAPTION_05_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xoptioncaption_get(int seq)
		{
			// An index past XOPTIONCAPTION_05_SEQ or below 0 throws IndexOutOfRangeException.
			return string_xoptioncaption[seq];
		}
	}

	// XOptionContentArticle
	public class XOptionContent_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		public const string	XOPTIONCONTENT_NU_KEYS		= "XOPTIONCONTENT_NU";
		public const string	XOPTIONCONTENT_01_KEYS		= "XOPTIONCONTENT_01";
		public const string	XOPTIONCONTENT_02_KEYS		= "XOPTIONCONTENT_02";
		public const string	XOPTIONCONTENT_03_KEYS		= "XOPTIONCONTENT_03";
		public const string	XOPTIONCONTENT_04_KEYS		= "XOPTIONCONTENT_04";
		public const string	XOPTIONCONTENT_05_KEYS		= "XOPTIONCONTENT_05";
		public const string	XOPTIONCONTENT_06_KEYS		= "XOPTIONCONTENT_06";
		public const string	XOPTIONCONTENT_07_KEYS		= "XOPTIONCONTENT_07";
		/// <summary>
		/// Eight positions, 0 to 7: for example XOPTIONCONTENT_07_SEQ is 7 and returns the last
		/// entry, read with XOPTIONCONTENT_07_KEYS.
		/// </summary>
		public const int	XOPTIONCONTENT_NU_SEQ		= 0;
		public const int	XOPTIONCONTENT_01_SEQ		= 1;
		public const int	XOPTIONCONTENT_02_SEQ		= 2;
		public const int	XOPTIONCONTENT_03_SEQ		= 3;
		public const int	XOPTIONCONTENT_04_SEQ		= 4;
		public const int	XOPTIONCONTENT_05_SEQ		= 5;
		public const int	XOPTIONCONTENT_06_SEQ		= 6;
		public const int	XOPTIONCONTENT_07_SEQ		= 7;
		private const int	XOPTIONCONTENT_MIN			= 0;
		private const int	XOPTIONCONTENT_MAX			= 1;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xoptioncontent;

		public XOptionContent_Article(System.Resources.ResourceSet res_set)
		{
			// Unsized array: its length is the eight entries listed, so a key added to the list
			// becomes index 8 and needs its own _SEQ constant for named access.
			string_xoptioncontent = new string[] {
				(string)res_set.GetObject(XOPTIONCONTENT_NU_KEYS),
				(string)res_set.GetObject(XOPTIONCONTENT_01_KEYS),
				(string)res_set.GetObject(XOPTIONCONTENT_02_KEYS),
				(string)res_set.GetObject(XOPTIONCONTENT_03_KEYS),
				(string)res_set.GetObject(XOPTIONCONTENT_04_KEYS),
				(string)res_set.GetObject(XOPTIONCONTENT_05_KEYS),
				(string)res_set.GetObject(XOPTIONCONTENT_06_KEYS),
				(string)res_set.GetObject(XOPTIONCONTENT_07_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xoptioncontent_get(int seq)
		{
			// seq is used as given; 8 or more, or below 0, throws IndexOutOfRangeException.
			return string_xoptioncontent[seq];
		}
	}

	// XOptionMenuCaptionArticle
	public class XOptionMenuCaption_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		public const string	XOPTIONMENUCAPTION_NU_KEYS	= "XOPTIONMENUCAPTION_NU";
		public const string	XOPTIONMENUCAPTION_01_KEYS	= "XOPTIONMENUCAPTION_01";
		public const string	XOPTIONMENUCAPTION_02_KEYS	= "XOPTIONMENUCAPTION_02";
		public const string	XOPTIONMENUCAPTION_03_KEYS	= "XOPTIONMENUCAPTION_03";
		/// <summary>
		/// The four _SEQ values 0 to 3 are the indexes of the four keys in the array built below.
		/// </summary>
		public const int	XOPTIONMENUCAPTION_NU_SEQ	= 0;
		public const int	XOPTIONMENUCAPTION_01_SEQ	= 1;
		public const int	XOPTIONMENUCAPTION_02_SEQ	= 2;
		public const int	XOPTIONMENUCAPTION_03_SEQ	= 3;
		private const int	XOPTIONMENUCAPTION_MIN		= 0;
		/// <summary>
		/// MAX is 3, so the array below is sized 4, and the compiler requires exactly four
		/// initializers to match.
		/// </summary>
		private const int	XOPTIONMENUCAPTION_MAX		= 3;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xoptionmenucaption;

		public XOptionMenuCaption_Article(System.Resources.ResourceSet res_set)
		{
			// Each GetObject result is cast to string; a non-string resource throws
			// InvalidCastException before the field is assigned.
			string_xoptionmenucaption = new string[XOPTIONMENUCAPTION_MAX + 1] {
				(string)res_set.GetObject(XOPTIONMENUCAPTION_NU_KEYS),
				(string)res_set.GetObject(XOPTIONMENUCAPTION_01_KEYS),
				(string)res_set.GetObject(XOPTIONMENUCAPTION_02_KEYS),
				(string)res_set.GetObject(XOPTIONMENUCAPTION_03_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xoptionmenucaption_get(int seq)
		{
			// Valid seq values are 0 to 3; others throw IndexOutOfRangeException.
			return string_xoptionmenucaption[seq];
		}
	}

	// XMainCaptionArticle
	public class XMainCaption_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		public const string	XMAINCAPTION_NU_KEYS	= "XMAINCAPTION_NU";
		public const string	XMAINCAPTION_01_KEYS	= "XMAINCAPTION_01";
		public const string	XMAINCAPTION_02_KEYS	= "XMAINCAPTION_02";
		public const string	XMAINCAPTION_03_KEYS	= "XMAINCAPTION_03";
		public const string	XMAINCAPTION_04_KEYS	= "XMAINCAPTION_04";
		public const string	XMAINCAPTION_05_KEYS	= "XMAINCAPTION_05";
		/// <summary>
		/// The _SEQ values 0 to 5 match the order of the six keys; XMAINCAPTION_NU_SEQ, which is 0,
		/// selects the _NU entry.
		/// </summary>
		public const int	XMAINCAPTION_NU_SEQ		= 0;
		public const int	XMAINCAPTION_01_SEQ		= 1;
		public const int	XMAINCAPTION_02_SEQ		= 2;
		public const int	XMAINCAPTION_03_SEQ		= 3;
		public const int	XMAINCAPTION_04_SEQ		= 4;
		public const int	XMAINCAPTION_05_SEQ		= 5;
		private const int	XMAINCAPTION_MIN		= 0;
		private const int	XMAINCAPTION_MAX		= 1;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xmaincaption;

		public XMainCaption_Article(System.Resources.ResourceSet res_set)
		{
			// The array takes its length, six, from the keys listed, so only 0 to 5 can be read
			// back.
			string_xmaincaption = new string[] {
				(string)res_set.GetObject(XMAINCAPTION_NU_KEYS),
				(string)res_set.GetObject(XMAINCAPTION_01_KEYS),
				(string)res_set.GetObject(XMAINCAPTION_02_KEYS),
				(string)res_set.GetObject(XMAINCAPTION_03_KEYS),
				(string)res_set.GetObject(XMAINCAPTION_04_KEYS),
				(string)res_set.GetObject(XMAINCAPTION_05_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xmaincaption_get(int seq)
		{
			// No range check: an index outside 0 to 5 throws IndexOutOfRangeException.
			return string_xmaincaption[seq];
		}
	}

	// XMainMenuCaptionArticle
	public class XMainMenuCaption_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		public const string	XMAINMENUCAPTION_NU_KEYS	= "XMAINMENUCAPTION_NU";
		public const string	XMAINMENUCAPTION_01_KEYS	= "XMAINMENUCAPTION_01";
		public const string	XMAINMENUCAPTION_02_KEYS	= "XMAINMENUCAPTION_02";
		public const string	XMAINMENUCAPTION_03_KEYS	= "XMAINMENUCAPTION_03";
		/// <summary>
		/// Four _SEQ positions, 0 to 3, one per key above.
		/// </summary>
		public const int	XMAINMENUCAPTION_NU_SEQ		= 0;
		public const int	XMAINMENUCAPTION_01_SEQ		= 1;
		public const int	XMAINMENUCAPTION_02_SEQ		= 2;
		public const int	XMAINMENUCAPTION_03_SEQ		= 3;
		private const int	XMAINMENUCAPTION_MIN		= 0;
		/// <summary>
		/// Fixes the array size at MAX + 1 = 4; a fifth key would not compile until this rises to
		/// 4.
		/// </summary>
		private const int	XMAINMENUCAPTION_MAX		= 3;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xmainmenucaption;

		public XMainMenuCaption_Article(System.Resources.ResourceSet res_set)
		{
			// Reads the four resources in key order; a null res_set throws NullReferenceException
			// at the first call.
			string_xmainmenucaption = new string[XMAINMENUCAPTION_MAX + 1] {
				(string)res_set.GetObject(XMAINMENUCAPTION_NU_KEYS),
				(string)res_set.GetObject(XMAINMENUCAPTION_01_KEYS),
				(string)res_set.GetObject(XMAINMENUCAPTION_02_KEYS),
				(string)res_set.GetObject(XMAINMENUCAPTION_03_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xmainmenucaption_get(int seq)
		{
			// seq from 0 to 3 returns its entry; other values throw IndexOutOfRangeException.
			return string_xmainmenucaption[seq];
		}
	}

	// XHiscoreCaptionArticle
	public class XHiscoreCaption_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		public const string	XHISCORECAPTION_NU_KEYS		= "XHISCORECAPTION_NU";
		public const string	XHISCORECAPTION_01_KEYS		= "XHISCORECAPTION_01";
		public const string	XHISCORECAPTION_02_KEYS		= "XHISCORECAPTION_02";
		public const string	XHISCORECAPTION_03_KEYS		= "XHISCORECAPTION_03";
		public const string	XHISCORECAPTION_04_KEYS		= "XHISCORECAPTION_04";
		public const string	XHISCORECAPTION_05_KEYS		= "XHISCORECAPTION_05";
		public const string	XHISCORECAPTION_06_KEYS		= "XHISCORECAPTION_06";
		/// <summary>
		/// Seven _SEQ values, 0 to 6, each the index of the key with the same suffix;
		/// XHISCORECAPTION_06_SEQ reads the last entry.
		/// </summary>
		public const int	XHISCORECAPTION_NU_SEQ		= 0;
		public const int	XHISCORECAPTION_01_SEQ		= 1;
		public const int	XHISCORECAPTION_02_SEQ		= 2;
		public const int	XHISCORECAPTION_03_SEQ		= 3;
		public const int	XHISCORECAPTION_04_SEQ		= 4;
		public const int	XHISCORECAPTION_05_SEQ		= 5;
		public const int	XHISCORECAPTION_06_SEQ		= 6;
		private const int	XHISCORECAPTION_MIN			= 0;
		private const int	XHISCORECAPTION_MAX			= 1;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xhiscorecaption;

		public XHiscoreCaption_Article(System.Resources.ResourceSet res_set)
		{
			// The unsized array gets its length, seven, from the keys listed.
			string_xhiscorecaption = new string[] {
				(string)res_set.GetObject(XHISCORECAPTION_NU_KEYS),
				(string)res_set.GetObject(XHISCORECAPTION_01_KEYS),
				(string)res_set.GetObject(XHISCORECAPTION_02_KEYS),
				(string)res_set.GetObject(XHISCORECAPTION_03_KEYS),
				(string)res_set.GetObject(XHISCORECAPTION_04_KEYS),
				(string)res_set.GetObject(XHISCORECAPTION_05_KEYS),
				(string)res_set.GetObject(XHISCORECAPTION_06_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xhiscorecaption_get(int seq)
		{
			// Out-of-range seq values, below 0 or above 6, throw IndexOutOfRangeException.
			return string_xhiscorecaption[seq];
		}
	}

	// XHiscoreContentArticle
	public class XHiscoreContent_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		public const string	XHISCORECONTENT_NU_KEYS		= "XHISCORECONTENT_NU";
		public const string	XHISCORECONTENT_01_KEYS		= "XHISCORECONTENT_01";
		public const string	XHISCORECONTENT_02_KEYS		= "XHISCORECONTENT_02";
		/// <summary>
		/// Three positions: _NU at 0, _01 at 1 and _02 at 2.
		/// </summary>
		public const int	XHISCORECONTENT_NU_SEQ		= 0;
		public const int	XHISCORECONTENT_01_SEQ		= 1;
		public const int	XHISCORECONTENT_02_SEQ		= 2;
		private const int	XHISCORECONTENT_MIN			= 0;
		private const int	XHISCORECONTENT_MAX			= 1;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xhiscorecontent;

		public XHiscoreContent_Article(System.Resources.ResourceSet res_set)
		{
			// Length comes from the three keys listed; a resource that is not a string throws
			// InvalidCastException.
			string_xhiscorecontent = new string[] {
				(string)res_set.GetObject(XHISCORECONTENT_NU_KEYS),
				(string)res_set.GetObject(XHISCORECONTENT_01_KEYS),
				(string)res_set.GetObject(XHISCORECONTENT_02_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xhiscorecontent_get(int seq)
		{
			// Only 0, 1 and 2 are valid; other values throw IndexOutOfRangeException.
			return string_xhiscorecontent[seq];
		}
	}

	// XHiscoreMenuCaptionArticle
	public class XHiscoreMenuCaption_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		public const string	XHISCOREMENUCAPTION_NU_KEYS		= "XHISCOREMENUCAPTION_NU";
		public const string	XHISCOREMENUCAPTION_01_KEYS		= "XHISCOREMENUCAPTION_01";
		public const string	XHISCOREMENUCAPTION_02_KEYS		= "XHISCOREMENUCAPTION_02";
		public const string	XHISCOREMENUCAPTION_03_KEYS		= "XHISCOREMENUCAPTION_03";
		/// <summary>
		/// The _SEQ values 0 to 3 are the array positions of the four keys.
		/// </summary>
		public const int	XHISCOREMENUCAPTION_NU_SEQ		= 0;
		public const int	XHISCOREMENUCAPTION_01_SEQ		= 1;
		public const int	XHISCOREMENUCAPTION_02_SEQ		= 2;
		public const int	XHISCOREMENUCAPTION_03_SEQ		= 3;
		private const int	XHISCOREMENUCAPTION_MIN			= 0;
		/// <summary>
		/// Sets the array size to MAX + 1 = 4, which must equal the four initializers in the
		/// constructor.
		/// </summary>
		private const int	XHISCOREMENUCAPTION_MAX			= 3;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xhiscoremenucaption;

		public XHiscoreMenuCaption_Article(System.Resources.ResourceSet res_set)
		{
			string_xhiscoremenucaption = new string[XHISCOREMENUCAPTION_MAX + 1] {
				(string)res_set.GetObject(XHISCOREMENUCAPTION_NU_KEYS),
				(string)res_set.GetObject(XHISCOREMENUCAPTION_01_KEYS),
				(string)res_set.GetObject(XHISCOREMENUCAPTION_02_KEYS),
				(string)res_set.GetObject(XHISCOREMENUCAPTION_03_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xhiscoremenucaption_get(int seq)
		{
			// seq is not clamped; values outside 0 to 3 throw IndexOutOfRangeException.
			return string_xhiscoremenucaption[seq];
		}
	}

	// XHelpCaptionArticle
	public class XHelpCaption_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		public const string	XHELPCAPTION_NU_KEYS	= "XHELPCAPTION_NU";
		public const string	XHELPCAPTION_01_KEYS	= "XHELPCAPTION_01";
		public const string	XHELPCAPTION_02_KEYS	= "XHELPCAPTION_02";
		public const string	XHELPCAPTION_03_KEYS	= "XHELPCAPTION_03";
		public const string	XHELPCAPTION_04_KEYS	= "XHELPCAPTION_04";
		public const string	XHELPCAPTION_05_KEYS	= "XHELPCAPTION_05";
		public const string	XHELPCAPTION_06_KEYS	= "XHELPCAPTION_06";
		public const string	XHELPCAPTION_07_KEYS	= "XHELPCAPTION_07";
		public const string	XHELPCAPTION_08_KEYS	= "XHELPCAPTION_08";
		public const string	XHELPCAPTION_09_KEYS	= "XHELPCAPTION_09";
		/// <summary>
		/// Ten _SEQ values, 0 to 9, each the index of the matching key; XHELPCAPTION_09_SEQ returns
		/// the last string read.
		/// </summary>
		public const int	XHELPCAPTION_NU_SEQ		= 0;
		public const int	XHELPCAPTION_01_SEQ		= 1;
		public const int	XHELPCAPTION_02_SEQ		= 2;
		public const int	XHELPCAPTION_03_SEQ		= 3;
		public const int	XHELPCAPTION_04_SEQ		= 4;
		public const int	XHELPCAPTION_05_SEQ		= 5;
		public const int	XHELPCAPTION_06_SEQ		= 6;
		public const int	XHELPCAPTION_07_SEQ		= 7;
		public const int	XHELPCAPTION_08_SEQ		= 8;
		public const int	XHELPCAPTION_09_SEQ		= 9;
		private const int	XHELPCAPTION_MIN		= 0;
		private const int	XHELPCAPTION_MAX		= 1;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xhelpcaption;

		public XHelpCaption_Article(System.Resources.ResourceSet res_set)
		{
			// The array's length is the ten keys listed; adding one makes index 10 readable
			// without changing any constant.
			string_xhelpcaption = new string[] {
				(string)res_set.GetObject(XHELPCAPTION_NU_KEYS),
				(string)res_set.GetObject(XHELPCAPTION_01_KEYS),
				(string)res_set.GetObject(XHELPCAPTION_02_KEYS),
				(string)res_set.GetObject(XHELPCAPTION_03_KEYS),
				(string)res_set.GetObject(XHELPCAPTION_04_KEYS),
				(string)res_set.GetObject(XHELPCAPTION_05_KEYS),
				(string)res_set.GetObject(XHELPCAPTION_06_KEYS),
				(string)res_set.GetObject(XHELPCAPTION_07_KEYS),
				(string)res_set.GetObject(XHELPCAPTION_08_KEYS),
				(string)res_set.GetObject(XHELPCAPTION_09_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xhelpcaption_get(int seq)
		{
			// An index outside 0 to 9 throws IndexOutOfRangeException.
			return string_xhelpcaption[seq];
		}
	}

	// XHelpContentArticle
	public class XHelpContent_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		public const string	XHELPCONTENT_NU_KEYS	= "XHELPCONTENT_NU";
		public const string	XHELPCONTENT_01_KEYS	= "XHELPCONTENT_01";
		/// <summary>
		/// Two positions: XHELPCONTENT_NU_SEQ is 0 and XHELPCONTENT_01_SEQ is 1.
		/// </summary>
		public const int	XHELPCONTENT_NU_SEQ		= 0;
		public const int	XHELPCONTENT_01_SEQ		= 1;
		private const int	XHELPCONTENT_MIN		= 0;
		private const int	XHELPCONTENT_MAX		= 1;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xhelpcontent;

		public XHelpContent_Article(System.Resources.ResourceSet res_set)
		{
			// Sized MAX + 1 = 2 to fit the two keys; each cast throws InvalidCastException on a
			// non-string resource.
			string_xhelpcontent = new string[XHELPCONTENT_MAX + 1] {
				(string)res_set.GetObject(XHELPCONTENT_NU_KEYS),
				(string)res_set.GetObject(XHELPCONTENT_01_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xhelpcontent_get(int seq)
		{
			// Any seq other than 0 or 1 throws IndexOutOfRangeException.
			return string_xhelpcontent[seq];
		}
	}

	// XHelpMenuCaptionArticle
	public class XHelpMenuCaption_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		public const string	XHELPMENUCAPTION_NU_KEYS	= "XHELPMENUCAPTION_NU";
		public const string	XHELPMENUCAPTION_01_KEYS	= "XHELPMENUCAPTION_01";
		public const string	XHELPMENUCAPTION_02_KEYS	= "XHELPMENUCAPTION_02";
		public const string	XHELPMENUCAPTION_03_KEYS	= "XHELPMENUCAPTION_03";
		/// <summary>
		/// The _SEQ values 0 to 3 index the four keys in listed order.
		/// </summary>
		public const int	XHELPMENUCAPTION_NU_SEQ		= 0;
		public const int	XHELPMENUCAPTION_01_SEQ		= 1;
		public const int	XHELPMENUCAPTION_02_SEQ		= 2;
		public const int	XHELPMENUCAPTION_03_SEQ		= 3;
		private const int	XHELPMENUCAPTION_MIN		= 0;
		/// <summary>
		/// MAX is 3, so the array below has four slots, and its initializer must list exactly four
		/// keys.
		/// </summary>
		private const int	XHELPMENUCAPTION_MAX		= 3;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xhelpmenucaption;

		public XHelpMenuCaption_Article(System.Resources.ResourceSet res_set)
		{
			// Reads each resource once; a later change to res_set does not reach these strings.
			string_xhelpmenucaption = new string[XHELPMENUCAPTION_MAX + 1] {
				(string)res_set.GetObject(XHELPMENUCAPTION_NU_KEYS),
				(string)res_set.GetObject(XHELPMENUCAPTION_01_KEYS),
				(string)res_set.GetObject(XHELPMENUCAPTION_02_KEYS),
				(string)res_set.GetObject(XHELPMENUCAPTION_03_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xhelpmenucaption_get(int seq)
		{
			// Values outside 0 to 3 throw IndexOutOfRangeException.
			return string_xhelpmenucaption[seq];
		}
	}

	// XRegCaptionArticle
	public class XRegCaption_Article
	{
		// “à–|•¶Žš—ñ‚Ì‚¨Žè‘–‚è•¶Žš—ñ
		public const string	XREGCAPTION_NU_KEYS		= "XREGCAPTION_NU";
		public const string	XREGCAPTION_01_KEYS		= "XREGCAPTION_01";
		public const string	XREGCAPTION_02_KEYS		= "XREGCAPTION_02";
		public const string	XREGCAPTION_03_KEYS		= "XREGCAPTION_03";
		public const string	XREGCAPTION_04_KEYS		= "XREGCAPTION_04";
		public const string	XREGCAPTION_05_KEYS		= "XREGCAPTION_05";
		/// <summary>
		/// Each _SEQ value is the index of the key with the same suffix; XREGCAPTION_03_SEQ, which
		/// is 3, returns the string read with XREGCAPTION_03_KEYS.
		/// </summary>
		public const int	XREGCAPTION_NU_SEQ		= 0;
		public const int	XREGCAPTION_01_SEQ		= 1;
		public const int	XREGCAPTION_02_SEQ		= 2;
		public const int	XREGCAPTION_03_SEQ		= 3;
		public const int	XREGCAPTION_04_SEQ		= 4;
		public const int	XREGCAPTION_05_SEQ		= 5;
		private const int	XREGCAPTION_MIN			= 0;
		private const int	XREGCAPTION_MAX			= 1;

		// •¶Žš‚Ì‹Lâ
		private string[] string_xregcaption;

		/// <summary>
		/// Casts each of the six resources to string in key order; a non-string value throws
		/// InvalidCastException and no instance is created.
		/// </summary>
		public XRegCaption_Article(System.Resources.ResourceSet res_set)
		{
			// Length comes from the six entries listed, _NU at 0 through _05 at 5.
			string_xregcaption = new string[] {
				(string)res_set.GetObject(XREGCAPTION_NU_KEYS),
				(string)res_set.GetObject(XREGCAPTION_01_KEYS),
				(string)res_set.GetObject(XREGCAPTION_02_KEYS),
				(string)res_set.GetObject(XREGCAPTION_03_KEYS),
				(string)res_set.GetObject(XREGCAPTION_04_KEYS),
				(string)res_set.GetObject(XREGCAPTION_05_KEYS)};
		}
		// •¶Žš‚Ì‹Lâ
		public string article_xregcaption_get(int seq)
		{
			// The array holds six entries, so valid indexes run from 0 to 5; any other value
			// throws IndexOutOfRangeException.
			return string_xregcaption[seq];
		}
	}
}
