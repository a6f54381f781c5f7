/*
 * Connects native data to WPF. It reads text out of native string structures into managed strings
 * or XML CDATA, checks layout entries field by field for a search match, and draws rectangles and
 * lines on a preview Canvas. The Canvas and the bitmap are reached through a 32-bit value read
 * from native memory and cast to a GCHandle, so the native side must keep that handle alive. The
 * font helpers resolve family names, convert point sizes to WPF units and map alignment values.
 */
using galnenia.common;
using galnenia.model;
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

internal partial class Module1
{
	internal static unsafe string clix_Convert(char* str)
	{
		return new string(str);
	}

	/// <summary>
	/// Uses the same pointer rule as toSystemString and wraps the text in CDATA.
	/// </summary>
	internal static unsafe XCData clr_Convert(std.an* str)
	{
		char* value = (char*)str;
		byte b;
		// If the int at offset 20 is below 8, the characters are read from the struct itself.
		// Otherwise they are read through the pointer stored at offset 0.
		if (8u > *(int*)((nint)str + 20))
		{
			b = 0;
		}
		else
		{
			b = 1;
		}
		if (b != 0)
		{
			value = *(char**)str;
		}
		return new XCData(new string(value));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool clr_Search(std.an* layoutID, std.an* name, std.an* paperSizeID, std.an* isBorderless, std.an* isRollFit, std.an* layoutCategoryType, std.an* layoutSettingFileName)
	{
		// Returns true only when the int at offset 16 is nonzero in all four string arguments and
		// every helper check passes. The && chain stops at the first failure.
		if (*(int*)((nint)layoutID + 16) != 0 && *(int*)((nint)name + 16) != 0 && *(int*)((nint)paperSizeID + 16) != 0 && *(int*)((nint)layoutSettingFileName + 16) != 0 && bfq(isBorderless) && bfq(isRollFit) && bfr(layoutCategoryType))
		{
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool clr_SearchWithOrientation(std.an* layoutID, std.an* name, std.an* paperSizeID, std.an* isBorderless, std.an* isRollFit, std.an* layoutCategoryType, std.an* paperOrientaion)
	{
		// Same as clr_Search, except the file name test is replaced by an orientation check
		// through bfs.
		if (*(int*)((nint)layoutID + 16) != 0 && *(int*)((nint)name + 16) != 0 && *(int*)((nint)paperSizeID + 16) != 0 && bfq(isBorderless) && bfq(isRollFit) && bfr(layoutCategoryType) && bfs(paperOrientaion))
		{
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool existFontFamily(std.an* fontFamilyName)
	{
		int num;
		if (getFontFamily(fontFamilyName) == null)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	[SecuritySafeCritical]
	internal static unsafe BitmapSource GetBitmapSource(msclr.gt* _MgdRoot)
	{
		// Reads only 32 bits as the handle value. Casting to GCHandle throws if that value is
		// zero.
		IntPtr pValue = new IntPtr(*(int*)_MgdRoot);
		GCHandle gCHandle = (GCHandle)pValue;
		return (BitmapSource)gCHandle.Target;
	}

	internal static unsafe galnenia.model.PrintRender* PrintRender_ctor(galnenia.model.PrintRender* _This, dp.print.Context* context)
	{
		*(dp.print.Context**)_This = context;
		return _This;
	}

	internal static unsafe void DrawRectangle(galnenia.model.PrintRender* _This, galnenia.common.gx* dstRect_gunit, galnenia.common.RgbaColorValue strokeColor, uint strokeThickness, galnenia.common.RgbaColorValue fillColor)
	{
		System.Windows.Shapes.Rectangle rectangle = new System.Windows.Shapes.Rectangle();
		// Reads the rect as four doubles: left at offset 0, top at 8, width at 16 and height at
		// 24.
		rectangle.Width = *(double*)((nint)dstRect_gunit + 16);
		rectangle.Height = *(double*)((nint)dstRect_gunit + 24);
		rectangle.Stroke = bij(strokeColor);
		rectangle.StrokeThickness = strokeThickness;
		rectangle.Fill = bij(fillColor);
		Canvas.SetLeft(rectangle, *(double*)dstRect_gunit);
		Canvas.SetTop(rectangle, *(double*)((nint)dstRect_gunit + 8));
		toCanvas(*(kc**)_This).Children.Add(rectangle);
	}

	internal static unsafe void DrawLine(galnenia.model.PrintRender* _This, galnenia.common.dk* startPoint_gunit, galnenia.common.dk* endPoint_gunit, galnenia.common.RgbaColorValue strokeColor, double strokeThickness_gunit)
	{
		System.Windows.Shapes.Line line = new System.Windows.Shapes.Line();
		line.X1 = *(double*)startPoint_gunit;
		line.Y1 = *(double*)((nint)startPoint_gunit + 8);
		line.X2 = *(double*)endPoint_gunit;
		line.Y2 = *(double*)((nint)endPoint_gunit + 8);
		line.Stroke = bij(strokeColor);
		line.StrokeThickness = strokeThickness_gunit;
		// Pins the line to the canvas origin, so X1/Y1 and X2/Y2 act as canvas coordinates.
		Canvas.SetLeft(line, 0.0);
		Canvas.SetTop(line, 0.0);
		toCanvas(*(kc**)_This).Children.Add(line);
	}

	[SecuritySafeCritical]
	internal static unsafe Canvas toCanvas(kc* _MgdRoot)
	{
		IntPtr pValue = new IntPtr(*(int*)_MgdRoot);
		GCHandle gCHandle = (GCHandle)pValue;
		return (Canvas)gCHandle.Target;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool empty(galnenia.common.jn* a)
	{
		int num;
		// Returns true only when the four ints at offsets 0, 4, 8 and 12 are all zero. The second
		// pair is checked only if the first pair is zero.
		if (*(int*)a == 0 && *(int*)((nint)a + 4) == 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		int num2 = 0;
		if ((byte)num != 0)
		{
			if (*(int*)((nint)a + 8) == 0 && *(int*)((nint)a + 8 + 4) == 0)
			{
				num2 = 1;
			}
			else
			{
				num2 = 0;
			}
		}
		return (byte)num2 != 0;
	}

	internal static unsafe FontFamily getFontFamily(std.an* fontName)
	{
		// If the int at offset 16 is zero, the method returns null without calling the converter.
		// existFontFamily relies on that null.
		if (*(int*)((nint)fontName + 16) == 0)
		{
			return null;
		}
		return ELREREL.Common.Converter.ToFontFamilyConverter.FontNameToFontFamily(toSystemString(fontName));
	}

	internal static double pointToDeviceIndependentPixel(double fontSize_pt)
	{
		string converterText = fontSize_pt.ToString() + "pt";
		// FontSizeConverter scales points to 1/96-inch units. For example, 12 becomes "12pt", then
		// 16.
		return double.Parse(new FontSizeConverter().ConvertFromString(converterText).ToString());
	}

	internal static System.Windows.TextAlignment toSystemTextAlignment(galnenia.model.TextAlignment alignment)
	{
		// Any alignment value other than LEFT, CENTER or RIGHT falls back to Left.
		System.Windows.TextAlignment result = System.Windows.TextAlignment.Left;
		switch (alignment)
		{
		case galnenia.model.TextAlignment.LEFT:
			result = System.Windows.TextAlignment.Left;
			break;
		case galnenia.model.TextAlignment.CENTER:
			result = System.Windows.TextAlignment.Center;
			break;
		case galnenia.model.TextAlignment.RIGHT:
			result = System.Windows.TextAlignment.Right;
			break;
		}
		return result;
	}

	internal static unsafe string clix_ConvertNullable(char* @string)
	{
		if (@string != null)
		{
			return new string(@string);
		}
		return null;
	}

	internal static unsafe string toSystemString(std.an* @string)
	{
		char* value = (char*)@string;
		byte b;
		if (8u > *(int*)((nint)@string + 20))
		{
			b = 0;
		}
		else
		{
			b = 1;
		}
		if (b != 0)
		{
			value = *(char**)@string;
		}
		return new string(value);
	}

	internal static unsafe int DeleteFile(char* lpFileName)
	{
		// Passes straight through to Win32 DeleteFileW, which returns nonzero on success and zero
		// on failure.
		return DeleteFileW(lpFileName);
	}
}
