/*
 * Walks the WPF visual and logical trees. It finds the nearest ancestor by exact type or by name,
 * finds the first descendant by type or by type and name in depth-first order, and collects all
 * descendants of a type. It also removes tab stops and focus visuals in a subtree, refreshes bound
 * values, and reads the cursor position relative to an element. The searches recurse through
 * VisualTreeHelper or LogicalTreeHelper, return null or default(T) when nothing matches, and never
 * test the starting element itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TORVOVIK.Utility
{
    public class ViewUtility
    {
        /// <summary>
        /// The search starts at the parent, not at startElement, and stops at the first ancestor
        /// whose runtime type equals T exactly, so T = Control never matches a Button. Reaching the
        /// root returns default(T).
        /// </summary>
        public static T SearchParentItem<T>(FrameworkElement startElement)
        {
            var searchType = typeof(T);
            DependencyObject item = startElement;
            do
            {
                item = VisualTreeHelper.GetParent(item);
                if (item == null)
                {
                    return default(T);
                }
            }
            while (item.GetType().Equals(searchType) == false);

            return (T)(object)item;
        }

        /// <summary>
        /// Only the Name is compared, so T must be the type of the named ancestor for the final
        /// cast to succeed. This search also begins at the parent.
        /// </summary>
        public static T SearchParentItem<T>(FrameworkElement startElement, string elementName)
        {
            var searchType = typeof(T);
            DependencyObject item = startElement;
            FrameworkElement fwe;
            do
            {
                item = VisualTreeHelper.GetParent(item);
                if (item == null)
                {
                    return default(T);
                }
                fwe = item as FrameworkElement;
            }
            while (fwe.Name != elementName);

            return (T)(object)item;
        }

        /// <summary>
        /// Searches the visual child.
        /// </summary>
        /// <typeparam name="childItem">The type of the child item.</typeparam>
        /// <param name="obj">The object.</param>
        public static childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            // Depth-first preorder: child i and its whole subtree are searched before child i+1.
            // Given a Grid holding a Border that contains a TextBox, followed by a second TextBox,
            // the TextBox inside the Border is returned.
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                {
                    return (childItem)child;
                }

                var childOfChild = FindVisualChild<childItem>(child);
                if (childOfChild != null)
                {
                    return childOfChild;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches the logical child.
        /// </summary>
        /// <typeparam name="childItem">The type of the child item.</typeparam>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        public static childItem FindLogicalChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            // Logical children can be plain objects such as strings, so only DependencyObject
            // children are tested and descended into.
            foreach (var child in LogicalTreeHelper.GetChildren(obj))
            {
                var dpChild = child as DependencyObject;

                if (dpChild != null)
                {
                    if (dpChild is childItem)
                    {
                        return (childItem)dpChild;
                    }

                    var childChild = FindLogicalChild<childItem>(dpChild);
                    if (childChild != null)
                    {
                        return childChild;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Only FrameworkElement children are tested, so other visual children and everything
        /// beneath them are skipped. A match needs both type childItem and the exact name, and the
        /// first one in depth-first order wins.
        /// </summary>
        public static childItem FindVisualChild<childItem>(DependencyObject obj, string findString)
            where childItem : DependencyObject
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i) as FrameworkElement;
                if (child != null)
                {
                    if (child as childItem != null &&
                        child.Name == findString)
                    {
                        return (childItem)(object)child;
                    }

                    var childOfChild = FindVisualChild<childItem>(child, findString);
                    if (childOfChild != null)
                    {
                        return childOfChild;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the same search on the logical tree: only FrameworkElement children are tested or
        /// descended into.
        /// </summary>
        public static childItem FindLogicalChild<childItem>(DependencyObject obj, string findString)
            where childItem : DependencyObject
        {
            foreach (var child in LogicalTreeHelper.GetChildren(obj))
            {
                var fwChild = child as FrameworkElement;

                if (fwChild != null)
                {
                    if (fwChild as childItem != null &&
                        fwChild.Name == findString)
                    {
                        return (childItem)(object)fwChild;
                    }

                    var childOfChild = FindLogicalChild<childItem>(fwChild, findString);
                    if (childOfChild != null)
                    {
                        return childOfChild;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Set IsTabStop = false on all Visual children of specified target.
        /// </summary>
        public static void SetAllVisualChildrenNotTabStop(DependencyObject target)
        {
            // The target itself is left unchanged. Each descendant FrameworkElement loses its
            // focus visual, each Control also leaves the tab order, and the recursion enters every
            // child whatever its type.
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(target); i++)
            {
                var child = VisualTreeHelper.GetChild(target, i);
                var control = child as Control;

                var fwContent = child as FrameworkElement;
                if (fwContent != null)
                {
                    fwContent.FocusVisualStyle = null;
                }

                if (control != null)
                {
                    control.IsTabStop = false;
                }

                SetAllVisualChildrenNotTabStop(child);
            }
        }

        /// <summary>
        /// Set IsTabStop = false on all Logical children of specified target.
        /// </summary>
        public static void SetAllLogicalChildrenNotTabStop(DependencyObject target)
        {
            // Unlike the visual version, recursion stops at logical children that are not
            // DependencyObjects, such as string content.
            foreach (var child in LogicalTreeHelper.GetChildren(target))
            {
                var dpChild = child as DependencyObject;

                if (dpChild != null)
                {
                    var control = dpChild as Control;

                    var fwContent = dpChild as FrameworkElement;
                    if (fwContent != null)
                    {
                        fwContent.FocusVisualStyle = null;
                    }

                    if (control != null)
                    {
                        control.IsTabStop = false;
                    }

                    SetAllLogicalChildrenNotTabStop(dpChild);
                }
            }
        }

        /// <summary>
        /// Find all Visual children of specified target.
        /// </summary>
        public static IEnumerable<ItemType> FindVisualChildren<ItemType>(DependencyObject target)
            where ItemType : DependencyObject
        {
            // Results come in preorder: each match precedes its own descendants and any later
            // siblings. For example, children A (containing B) and C give A, B, C when all three
            // are of ItemType.
            var collection = new List<ItemType>();

            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(target); i++)
            {
                var child = VisualTreeHelper.GetChild(target, i);

                var castedChild = child as ItemType;
                if (castedChild != null)
                {
                    collection.Add(castedChild);
                }

                var childList = FindVisualChildren<ItemType>(child);
                collection = collection.Concat(childList).ToList();
            }

            return collection;
        }

        /// <summary>
        /// Find all logical children of specified target.
        /// </summary>
        public static IEnumerable<ItemType> FindLogicalChildren<ItemType>(DependencyObject target)
            where ItemType : DependencyObject
        {
            var collection = new List<ItemType>();

            foreach (var child in LogicalTreeHelper.GetChildren(target))
            {
                var dpChild = child as DependencyObject;

                if (dpChild != null)
                {
                    var itemChild = child as ItemType;
                    if (itemChild != null)
                    {
                        collection.Add(itemChild);
                    }

                    // Descends only into DependencyObject children, giving the same preorder as
                    // FindVisualChildren.
                    var childList = FindLogicalChildren<ItemType>(dpChild);
                    collection = collection.Concat(childList).ToList();
                }
            }

            return collection;
        }
        /// <summary>
        /// Update if has binding.
        /// </summary>
        public static void UpdateTarget(IEnumerable<FrameworkElement> items, DependencyProperty property)
        {
            // Elements with no binding on property give a null expression and are skipped. For the
            // rest, UpdateTarget copies the current source value into the element.
            foreach (var item in items)
            {
                var be = item.GetBindingExpression(property);
                be?.UpdateTarget();
            }
        }

        /// <summary>
        ///     ビジュアルからマウスのスクリーン座標を取得
        /// </summary>
        /// <param name="visual"></param>
        /// <returns></returns>
        public static Point GetCursorPoint(Visual visual)
        {
            NativeMethods.POINT pt;
            NativeMethods.GetCursorPos(out pt);
            var win = PresentationSource.FromVisual(visual) as System.Windows.Interop.HwndSource;
            // PointFromScreen needs the visual to be shown in a window, so a visual with no
            // HwndSource gets (0,0). Otherwise the screen position is converted into the visual's
            // own coordinates, which are returned instead of screen coordinates.
            if (win != null)
            {
                var hWnd = win.Handle;
                return (visual).PointFromScreen(new Point(pt.x, pt.y));
            }
            return new Point(0, 0);
        }
    }
}
