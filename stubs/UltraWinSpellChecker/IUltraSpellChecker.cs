// Stand-in for the spell checker library (`Infragistics.Win.UltraWinSpellChecker`, a namespace no part of this
// repository declares): the spell checker that 058's AppointmentDialog hands to its subject and description
// editors. No checker is supplied here; the dialog's properties hold null.
namespace Infragistics.Win.UltraWinSpellChecker
{
	public interface IUltraSpellChecker
	{
	}
}
