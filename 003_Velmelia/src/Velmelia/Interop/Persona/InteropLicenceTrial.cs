/*
 * Plain data holder for a trial licence's state, remaining days and reference.
 */
namespace Velmelia.Interop.Persona
{
	public class InteropLicenceTrial
	{
		public InteropLicenceTrialState state;

		public uint remainingDays;

		public string reference;
	}
}
