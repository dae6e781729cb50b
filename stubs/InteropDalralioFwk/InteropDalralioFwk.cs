// Stand-in for the host's framework library (InteropDalralioFwk): the user's language and the
// formatter of bus values, both created by the plug-ins with new. They work without the host.
using System;
using System.Globalization;

namespace InteropDalralioFwk
{
	public interface ILocalise
	{
		void GetDefaultLCID(out uint pLCID);
	}

	/// <summary>Answers the language the user works in: the culture of the running process.</summary>
	public class LocaliseClass : ILocalise
	{
		public virtual void GetDefaultLCID(out uint pLCID)
		{
			pLCID = (uint)CultureInfo.CurrentUICulture.LCID;
		}
	}

	public interface IFormatterParser
	{
		string Format(int Value, string Type, int Flags);
	}

	/// <summary>Formats bus values as the host shows them. Group addresses are shown in three levels
	/// (main/middle/sub).</summary>
	public class FormatterParserClass : IFormatterParser
	{
		public virtual string Format(int Value, string Type, int Flags)
		{
			if (Type == "dalraLio.GroupAddress")
			{
				return String.Format("{0}/{1}/{2}", (Value >> 11) & 0x1F, (Value >> 8) & 0x07, Value & 0xFF);
			}
			throw new ArgumentException("unknown type " + Type, "Type");
		}
	}
}
