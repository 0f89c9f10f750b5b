using System;
using PriraRio;

namespace ObriVik
{
	/// <summary>
	/// Class used to hold a reference to a ColoredApplicationBWC object and the date and time it was freed
	/// </summary>
	internal class ColoredApplicationBWCObjectAndTimeFreed
	{
		public ColoredApplicationBWC coloredApplicationBWC { get; set; }
		/// <summary>
		/// Set to DateTime.Now when the control enters the free set; the cache reuses or drops the
		/// entry with the earliest value first.
		/// </summary>
		public DateTime dateTimeFreed { get; set; }
	}
}
