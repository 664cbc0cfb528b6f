/*
 * Extension methods that copy position, size and state between a WPF Window and a
 * WindowPlacementItem. GetPlacement records a window's restore bounds and state under its type
 * name, and SetPlacement applies a saved item back.
 */
using System.Collections.Generic;
using SellaVan.Common.Application.Window;
using System.Windows;

namespace SellaVan.Common.Utils.Window
{
    public static class WindowExtender
    {
        /// <summary>
        /// Only windows with these resize modes get their saved width and height. Other modes, such
        /// as NoResize, keep their own size, and only their position is moved.
        /// </summary>
        private static readonly List<ResizeMode> ResizeModeList = new List<ResizeMode>
                                                                   {
                                                                       ResizeMode.CanResize,
                                                                       ResizeMode.CanResizeWithGrip
                                                                   };

        /// <summary>
        /// Setting placement on the window.
        /// </summary>
        /// <param name="window">Window instance.</param>
        /// <param name="placement">Item of window placement.</param>
        public static void SetPlacement(this System.Windows.Window window, WindowPlacementItem placement)
        {
            // A null placement, such as when no entry was saved, leaves the window untouched.
            if (placement != null)
            {
                window.Left = placement.Bounds.Left;
                window.Top = placement.Bounds.Top;

                if (ResizeModeList.Contains(window.ResizeMode))
                {
                    window.Width = placement.Bounds.Width;
                    window.Height = placement.Bounds.Height;
                }

                // Состояние окна
                window.WindowState = placement.WindowState;
            }
        }

        /// <summary>
        /// Getting placement on the window.
        /// </summary>
        /// <param name="window">Window instance.</param>
        /// <returns>Item of window placement.</returns>
        public static WindowPlacementItem GetPlacement(this System.Windows.Window window)
        {
            // RestoreBounds is used instead of the current bounds, so a maximized or minimized
            // window records its normal size and position. The type's full name is what identifies
            // the entry.
            return new WindowPlacementItem
                       {
                           TypeFullName = window.GetType().FullName,
                           Bounds = window.RestoreBounds,
                           WindowState = window.WindowState
                       };
        }
    }
}
