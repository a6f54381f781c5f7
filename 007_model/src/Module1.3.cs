/*
 * Static helpers that connect native model code to managed .NET and WPF services. They cover
 * preview roll image sizes, locale queries, task-controller calls, URL opening, waiting for the UI
 * context, XML names, reading a validator flag, string conversion and font and text conversions.
 * The roll image size is cached in the shared rollImageHeight and rollImageWidth fields, which the
 * height and width getters fill lazily through LoadRollImageSize. Every task-controller method
 * resolves its managed object through GetManagedController, which depends on the native object's
 * memory layout.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

//----------------------------------------
// Native model helpers
//----------------------------------------
internal partial class Module1
{
    //----------------------------------------
    // Preview roll image
    //----------------------------------------
    internal static void LoadRollImageSize(string imageName)
    {
        // The bitmap is read only while either cached dimension is negative. Once both are set,
        // later calls return at once, even with a different imageName.
        if (rollImageHeight < 0 || rollImageWidth < 0)
        {
            BitmapSource image;
            GALNENIA.Model.WinResourceManager resourceManager = new GALNENIA.Model.WinResourceManager();
            if (resourceManager != null)
            {
                image = resourceManager.getResourceBitmapSource(imageName);
                // BitmapSource Height and Width are in device-independent units, and
                // Convert.ToInt32 rounds half to even, so 12.5 becomes 12.
                rollImageHeight = Convert.ToInt32(image.Height);
                rollImageWidth = Convert.ToInt32(image.Width);
            }
        }
    }

    internal static double GetPreviewRollImageHeight(galnenia.view_model.PreviewTypeID previewType)
    {
        double result = 0d;
        // None yields zero without loading the image or touching the cache.
        if (previewType == galnenia.view_model.PreviewTypeID.None)
        {
            return 0d;
        }
        if (new GALNENIA.Model.WinResourceManager() != null)
        {
            // Every preview type other than None measures the same "p_roll_right_N" resource, so
            // they all share one size.
            LoadRollImageSize("p_roll_right_N");
            result = PixelToLength(rollImageHeight, 96000);
        }
        return result;
    }

    internal static double GetPreviewRollImageWidth(galnenia.view_model.PreviewTypeID previewType)
    {
        double result = 0d;
        if (previewType == galnenia.view_model.PreviewTypeID.None)
        {
            return 0d;
        }
        if (new GALNENIA.Model.WinResourceManager() != null)
        {
            LoadRollImageSize("p_roll_right_N");
            result = PixelToLength(rollImageWidth, 96000);
        }
        return result;
    }

    //----------------------------------------
    // Locale
    //----------------------------------------
    internal static bool IsMetric()
    {
        // Uses the process's current region, which can differ from the UI culture used by
        // GetUILanguageId.
        return RegionInfo.CurrentRegion.IsMetric;
    }

    internal static uint GetUILanguageId()
    {
        // The LCID is cast to uint; custom cultures without a real identifier report 4096 here.
        return (uint)CultureInfo.CurrentUICulture.LCID;
    }

    //----------------------------------------
    // Queuing task controller
    //----------------------------------------
    internal static unsafe bool RunAsync(galnenia.common.QueuingTaskController* controller, galnenia.common.ITaskCallback* callback, galnenia.common.ITask* task)
    {
        // The managed controller is looked up again on every call rather than cached.
        return GetManagedController(controller).runAsync(callback, task);
    }

    internal static unsafe void Stop(galnenia.common.QueuingTaskController* controller)
    {
        GetManagedController(controller).stop();
    }

    internal static unsafe void StopWithoutCallback(galnenia.common.QueuingTaskController* controller)
    {
        GetManagedController(controller).stopWithoutCallback();
    }

    internal static unsafe void OnTaskProgress(galnenia.common.QueuingTaskController* controller, galnenia.common.ITask* task)
    {
        GetManagedController(controller).onTaskProgress(task);
    }

    internal static unsafe void OnTaskFinished(galnenia.common.QueuingTaskController* controller, galnenia.common.ITask* task)
    {
        GetManagedController(controller).onTaskFinished(task);
    }

    internal static unsafe void CancelAll(galnenia.common.QueuingTaskController* controller)
    {
        GetManagedController(controller).cancelAll();
    }

    internal static unsafe void RequestCancel(galnenia.common.QueuingTaskController* controller, galnenia.common.ITask* task)
    {
        GetManagedController(controller).requestCancel(task);
    }

    internal static unsafe bool IsCancelingExecutingTask(galnenia.common.QueuingTaskController* controller)
    {
        return GetManagedController(controller).isCancelingExecutingTask();
    }

    private static unsafe GALNENIA.Common.QueuingTaskController GetManagedController(galnenia.common.QueuingTaskController* controller)
    {
        // The native controller's first pointer field is read as a pointer to an Impl, and that
        // Impl's first field is read as the IntPtr form of a GCHandle.
        galnenia.common.QueuingTaskController.Impl* implementation = *(galnenia.common.QueuingTaskController.Impl**)controller;
        // GCHandle.FromIntPtr throws if the stored value is zero, so the handle must be allocated
        // before any forwarding call.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(void**)implementation));
        // The cast throws if the handle's target is not the managed QueuingTaskController.
        return (GALNENIA.Common.QueuingTaskController)handle.Target;
    }

    //----------------------------------------
    // Shell and threads
    //----------------------------------------
    internal static unsafe void OpenUrl(std.an* url)
    {
        // The URL is converted by the ToManagedString overload for std.an* and handed straight to
        // Process.Start.
        Process.Start(ToManagedString(url));
    }

    internal static SynchronizationContext WaitForUiContext()
    {
        SynchronizationContext context = GALNENIA.Common.Context.UiContext;
        if (context != null)
        {
            return context;
        }
        // Polls every 100 ms for up to 600 retries, about 60 seconds, blocking the calling thread.
        // If the context never appears, null is returned.
        int retry = 0;
        do
        {
            Thread.Sleep(100);
            context = GALNENIA.Common.Context.UiContext;
            if (context != null)
            {
                break;
            }
            retry = retry + 1;
        } while (retry < 600);
        return context;
    }

    //----------------------------------------
    // XML
    //----------------------------------------
    internal static string GetQualifiedName(XElement xElement)
    {
        if (string.IsNullOrEmpty(xElement.Name.LocalName))
        {
            return null;
        }
        if (string.IsNullOrEmpty(xElement.Name.NamespaceName))
        {
            return xElement.Name.LocalName;
        }
        // The prefix is looked up in the element's scope. If no prefix is declared for the
        // namespace, the local name alone is returned.
        string prefix = xElement.GetPrefixOfNamespace(xElement.Name.Namespace);
        if (string.IsNullOrEmpty(prefix))
        {
            return xElement.Name.LocalName;
        }
        // For example, prefix "x" and local name "item" give "x:item".
        return string.Concat(string.Concat(prefix, ":"), xElement.Name.LocalName);
    }

    //----------------------------------------
    // Settings validation
    //----------------------------------------
    internal static unsafe bool IsValid(galnenia.model.GAServerSettingValidator* validator)
    {
        // Validity is the first byte of the native validator, read directly from its memory; any
        // nonzero value counts as valid.
        return *(byte*)validator != 0;
    }

    //----------------------------------------
    // Strings
    //----------------------------------------
    internal static unsafe string ToManagedString(char* str)
    {
        // The string runs to the first null character. A null pointer gives an empty string,
        // whereas ToManagedStringOrNull returns null for it.
        return new string(str);
    }

    internal static unsafe string ToManagedStringOrNull(char* value)
    {
        if (value != null)
        {
            return new string(value);
        }
        return null;
    }

    //----------------------------------------
    // Fonts and text
    //----------------------------------------
    internal static unsafe bool FontFamilyExists(std.an* fontFamilyName)
    {
        // True whenever FindFontFamily returns a non-null result for the name.
        return FindFontFamily(fontFamilyName) != null;
    }

    internal static double PointToDeviceIndependentSize(double fontSize_pt)
    {
        // Both the formatting here and the parsing below use the current culture, which keeps
        // decimal separators consistent. For example, 12 pt becomes "12pt", which converts to 16
        // device-independent units.
        string text = string.Concat(fontSize_pt.ToString(), "pt");
        return double.Parse(new FontSizeConverter().ConvertFromString(text).ToString());
    }

    internal static TextAlignment ToWpfTextAlignment(galnenia.model.TextAlignment alignment)
    {
        // Any alignment value not matched below falls back to Left.
        TextAlignment result = TextAlignment.Left;
        switch (alignment)
        {
            case galnenia.model.TextAlignment.Left:
                result = TextAlignment.Left;
                break;
            case galnenia.model.TextAlignment.Center:
                result = TextAlignment.Center;
                break;
            case galnenia.model.TextAlignment.Right:
                result = TextAlignment.Right;
                break;
        }
        return result;
    }
}
