/*
 * Shared formatting helpers: a lazily built Portuguese culture with fixed date and number
 * separators, a background colour for each payer type, and an Assembly extension that reads the
 * link timestamp from the file's PE header.
 */
using System;
using System.Reflection;

using System.Globalization;
using System.Drawing;
using System.IO;

namespace VELTADEX.Shared {
	public static class Definitions {
		#region "Fields"

		private static CultureInfo _info;

		#endregion "Fields"

		static Definitions() {

		}

		public static CultureInfo GetVELTADEXCulture() {

			if (_info==null) {
				// Passing false ignores the user's Windows regional overrides, so the patterns set
				// below are the only changes from stock pt-PT data. The instance is built once and
				// reused on later calls.
				_info = new CultureInfo("pt-PT", false);

				// The HH specifier gives a 24-hour clock.
				_info.DateTimeFormat.FullDateTimePattern = "dd-MM-yyyy HH:mm:ss";
				_info.DateTimeFormat.ShortDatePattern = "dd-MM-yyyy";
				_info.NumberFormat.CurrencyDecimalSeparator = ",";
				_info.NumberFormat.CurrencyGroupSeparator = ".";
				_info.NumberFormat.NumberDecimalSeparator = ",";
				_info.NumberFormat.NumberGroupSeparator = ".";
				_info.NumberFormat.PercentDecimalSeparator = ",";
				_info.NumberFormat.PercentGroupSeparator = ".";
			}

			return _info;
		}

		public static Color GetPagadorViewColor(VELTADEX.DTO.Pagador.TipoPagador pagador) {
			// Flags are tested in order and the first match wins: a value with both Entidade and
			// Condomino gets LightGoldenrodYellow. With none of the three it falls back to the
			// system window colour.
			if (pagador.HasFlag(VELTADEX.DTO.Pagador.TipoPagador.Entidade))
				return Color.LightGoldenrodYellow;
			else if (pagador.HasFlag(VELTADEX.DTO.Pagador.TipoPagador.Condomino))
				return Color.PaleTurquoise;
			else if (pagador.HasFlag(VELTADEX.DTO.Pagador.TipoPagador.Colaborador))
				return Color.Salmon;
			else
				return SystemColors.Window;
		}

		/// <summary>
		/// Return in a DateTime format the compilation assembly date.
		/// </summary>
		/// <example> <![CDATA[ var compileDate = assembly.GetLinkerTime();]]> </example>
		public static DateTime GetLinkerTime(this Assembly assembly, TimeZoneInfo target = null) {
			
			var filePath = assembly.Location;
			// Offset 60 of the DOS header holds the file position of the PE signature. The linker
			// timestamp sits 8 bytes past it, after the 4-byte signature and the machine and
			// section-count fields; a stored value of 128 puts it at byte 136.
			const int c_PeHeaderOffset = 60;
			const int c_LinkerTimestampOffset = 8;

			// Only the first 2048 bytes are read, so the PE header must start within that range or
			// ToInt32 throws.
			var buffer = new byte[2048];

			using (var stream = new System.IO.FileStream(filePath, FileMode.Open, FileAccess.Read))
				stream.Read(buffer, 0, 2048);

			var offset = BitConverter.ToInt32(buffer, c_PeHeaderOffset);
			var secondsSince1970 = BitConverter.ToInt32(buffer, offset + c_LinkerTimestampOffset);
			var epoche = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

			// The timestamp counts seconds since the Unix epoch in UTC. It is converted to the
			// given zone, or to the local zone when none is passed.
			var linkTimeUtc = epoche.AddSeconds(secondsSince1970);
			var tz = target ?? TimeZoneInfo.Local;
			var localTime = TimeZoneInfo.ConvertTimeFromUtc(linkTimeUtc, tz);

			return localTime;
		}
	}
}
