using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Dalrovio.UI
{
    internal static class NavigatorHelpers
    {
        internal static ResourceDictionary LoadResourceDictionary(string uri)
        {
            return (ResourceDictionary)Application.LoadComponent(new Uri(uri, UriKind.Relative));
        }

        /// <summary>
        /// Every descendant of type T in the visual tree, depth first, through 2D and 3D visuals.
        /// A null predicate accepts all. A null parent has none.
        /// </summary>
        internal static IEnumerable<T> FindVisualChild<T>(DependencyObject parent, Func<T, bool> predicate) where T : DependencyObject
        {
            int count = parent == null ? 0 : VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                var match = child as T;
                if (match != null && (predicate == null || predicate(match)))
                {
                    yield return match;
                }
                foreach (T descendant in FindVisualChild(child, predicate))
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>
        /// Every model of type T in the content of the ModelVisual3Ds under parent, including those
        /// inside Model3DGroups, where a scene's lights usually sit. A null predicate accepts all.
        /// </summary>
        internal static IEnumerable<T> FindVisualChildren<T>(DependencyObject parent, Func<T, bool> predicate) where T : Model3D
        {
            foreach (ModelVisual3D visual in FindVisualChild<ModelVisual3D>(parent, null))
            {
                foreach (T model in FindModels(visual.Content, predicate))
                {
                    yield return model;
                }
            }
        }

        private static IEnumerable<T> FindModels<T>(Model3D model, Func<T, bool> predicate) where T : Model3D
        {
            var match = model as T;
            if (match != null && (predicate == null || predicate(match)))
            {
                yield return match;
            }
            var group = model as Model3DGroup;
            if (group == null)
            {
                yield break;
            }
            foreach (Model3D child in group.Children)
            {
                foreach (T descendant in FindModels(child, predicate))
                {
                    yield return descendant;
                }
            }
        }
    }
}
