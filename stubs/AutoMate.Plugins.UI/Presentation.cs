// Stands in for the host program's SDK: the attributes and presentations the host reads, and the
// arguments of a property pane's events.
using System;
using System.Drawing;

namespace AutoMate.Plugins.UI
{
    /// <summary>Ties a property pane to the activity it presents.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityPresentationAttribute : Attribute
    {
        public Type Presents { get; set; }

        /// <summary>The host sets the pane's DataContext to the binder and saves the binder itself.</summary>
        public bool AutowireBinder { get; set; }
    }

    /// <summary>Ties an action presentation to the action it presents.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ActionPresentationAttribute : Attribute
    {
        public Type Presents { get; set; }
    }

    /// <summary>Ties a plug-in presentation to the plug-in that defines it.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public Type DefinedBy { get; set; }
    }

    /// <summary>Names the kind of user interface a plug-in presentation uses.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginPresentationAttribute : Attribute
    {
        public Type Ui { get; set; }
    }

    /// <summary>Base of a plug-in's presentation.</summary>
    public class AmPresentation
    {
    }

    /// <summary>How the host shows an action: the size of its properties window and its icons.</summary>
    public class ActionPresentation
    {
        public virtual int DefaultWindowWidth
        {
            get { return 500; }
        }

        public virtual int DefaultWindowHeight
        {
            get { return 400; }
        }

        public virtual Icon ActionIcon16
        {
            get { return null; }
        }

        public virtual Icon ActionIcon32
        {
            get { return null; }
        }

        public virtual Icon ActionIcon48
        {
            get { return null; }
        }

        public virtual Icon ActionIcon64
        {
            get { return null; }
        }
    }

    /// <summary>Picks the image of the asked size out of an icon.</summary>
    public static class IconHelper
    {
        public static Icon GetSize16(Icon icon)
        {
            return new Icon(icon, 16, 16);
        }

        public static Icon GetSize32(Icon icon)
        {
            return new Icon(icon, 32, 32);
        }

        public static Icon GetSize48(Icon icon)
        {
            return new Icon(icon, 48, 48);
        }

        public static Icon GetSize64(Icon icon)
        {
            return new Icon(icon, 64, 64);
        }
    }

    public class ActivityChangedEventArgs : EventArgs
    {
        public ActivityChangedEventArgs(ActivityBinder binder, AmlParam parameters)
        {
            Binder = binder;
            Parameters = parameters;
        }

        public ActivityBinder Binder { get; private set; }

        public AmlParam Parameters { get; private set; }
    }

    public class ActivityChangingEventArgs : EventArgs
    {
        public ActivityChangingEventArgs(AmlParam parameters)
        {
            Parameters = parameters;
        }

        public AmlParam Parameters { get; private set; }
    }

    public class ActivityValidateEventArgs : EventArgs
    {
        public bool IsValid { get; set; } = true;
    }

    public delegate void ActivityChangedEventHandler(object sender, ActivityChangedEventArgs args);

    public delegate void ActivityChangingEventHandler(object sender, ActivityChangingEventArgs args);

    public delegate void ActivityValidateEventHandler(object sender, ActivityValidateEventArgs args);
}
