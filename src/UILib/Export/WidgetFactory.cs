/*
 * Builds a detached widget for a widget interface by creating an empty GameObject, adding the
 * concrete component mapped to that interface and running its Init. Dialog bindings use it when a
 * layout path yields no widget.
 */
using System;
using System.Collections.Generic;
using Client.UI.UICommon;
using UnityEngine;

namespace UILib.Export
{
    /// <summary>
    /// Makes a detached widget for a widget interface, for a dialog whose layout lacks a path.
    /// </summary>
    public static class WidgetFactory
    {
        /// <summary>
        /// T must be a key of s_widgetTypes; any other type makes the dictionary lookup throw
        /// KeyNotFoundException.
        /// </summary>
        public static T CreateWidget<T>()
        {
            // The new object takes the interface's name, for example "IXUILabel", and has no
            // parent.
            GameObject gameObject = new GameObject(typeof(T).Name);
            IXUIObject widget = (IXUIObject)gameObject.AddComponent(s_widgetTypes[typeof(T)]);
            // Init runs before the widget is returned, as it does for widgets in a layout, so an
            // XUIList made here has no children and keeps no item copy.
            widget.Init();
            return (T)widget;
        }

        /// <summary>
        /// Each of the eight widget interfaces maps to its concrete component type.
        /// </summary>
        private static readonly Dictionary<Type, Type> s_widgetTypes = new Dictionary<Type, Type>
        {
            { typeof(IXUILabel), typeof(XUILabel) },
            { typeof(IXUISprite), typeof(XUISprite) },
            { typeof(IXUIButton), typeof(XUIButton) },
            { typeof(IXUIInput), typeof(XUIInput) },
            { typeof(IXUICheckBox), typeof(XUICheckBox) },
            { typeof(IXUIProgress), typeof(XUIProgress) },
            { typeof(IXUIScrollBar), typeof(XUIScrollBar) },
            { typeof(IXUIList), typeof(XUIList) },
        };
    }
}
