// Stand-in: the spell checker library (namespace Infragistics.Win.UltraWinSpellChecker, which no part
// declares). 010's UltraTextEditor holds the spell checker that 058's appointment dialog hands it; no
// checker exists here and nothing calls into one, so the interface has no members.
namespace Infragistics.Win.UltraWinSpellChecker
{
	/// <summary>A spell checker that an editor checks its text with.</summary>
	public interface IUltraSpellChecker
	{
	}
}
