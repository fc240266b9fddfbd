/*
 * Turns a sequence of booleans into a BarCodeVector of short values, wrapping the mapped data in
 * fixed leading and trailing values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kes.UI.Visuals.Helpers
{
	public sealed class Code39ToBarCodeConverter : ValueConverterMarkupExtension<Code39ToBarCodeConverter>
	{
		public override object Convert( object value, Type targetType, object parameter, CultureInfo culture )
		{
			var data = new List<short>() { 0, 10 };
			// Each true becomes 2 and each false 1, so {true, false} yields 0, 10, 2, 1, 10, 0; a
			// value that is not IEnumerable<bool> fails the cast.
			data.AddRange( ( ( IEnumerable<bool> ) value ).Select( v => v ? ( short ) 2 : ( short ) 1 ) );
			data.Add( 10 );
			data.Add( 0 );
			return new BarCodeVector( data.ToArray() );
		}
	}
}
