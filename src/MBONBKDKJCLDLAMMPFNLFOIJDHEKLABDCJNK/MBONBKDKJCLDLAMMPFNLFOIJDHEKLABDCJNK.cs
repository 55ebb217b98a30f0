/*
 * Supplies Windows Forms support types: a List<T> subclass that raises ListChanged after its add,
 * insert, remove and clear calls, and event-argument holders for property changes, pending changes
 * that can be cancelled, and selection changes. It also has a COM-visible service that shows a
 * save dialog and reports the chosen path back through ref parameters. A UserControl keeps a
 * name-keyed cache of its descendant controls, and an opacity wrapper converts between a 0–1
 * double and an OptionalByte. The list and the user control keep private state that their own
 * members update; the other types are independent value holders.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// The List methods are hidden with new, not overridden, so a call made through a
    /// List&lt;T&gt;, IList&lt;T&gt; or ICollection&lt;T&gt; reference runs the base method and
    /// raises no ListChanged; only calls on a NotifyingList&lt;T&gt;-typed reference notify.
    /// </summary>
    public class NotifyingList<T>:
        List<T>
    {
        public new void Add(T item)
        {
            base.Add(item);
            OnListChanged();
        }

        public new void AddRange(
            IEnumerable<T> a
        )
        {
            base.AddRange(a);
            OnListChanged();
        }

        public new void Insert(
            int a,
            T item
        )
        {
            base.Insert(a, item);
            OnListChanged();
        }

        public new void InsertRange(
            int a,
            IEnumerable<T> b
        )
        {
            base.InsertRange(a, b);
            OnListChanged();
        }

        /// <summary>
        /// Fires even when the list was already empty.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            OnListChanged();
        }

        /// <summary>
        /// The event fires even when item is not found and nothing was removed; RemoveAll below
        /// likewise fires when no item matched, and its removed count is discarded.
        /// </summary>
        public new void Remove(T item)
        {
            base.Remove(item);
            OnListChanged();
        }

        public new void RemoveAll(
            Predicate<T> a
        )
        {
            base.RemoveAll(a);
            OnListChanged();
        }

        public new void RemoveAt(
            int a
        )
        {
            base.RemoveAt(a);
            OnListChanged();
        }

        public new void RemoveRange(
            int a,
            int b
        )
        {
            base.RemoveRange(a, b);
            OnListChanged();
        }

        /// <summary>
        /// Backing delegate for ListChanged; the accessors replace it as a whole and never change a
        /// delegate in place.
        /// </summary>
        private EventHandler listChanged;
        public event EventHandler ListChanged
        {
            add
            {
                EventHandler current,
                             expected,
                             combined;

                current = listChanged;

                do
                {
                    expected = current;

                    combined =
                        (System.EventHandler)
                        Delegate.Combine(
                            expected,
                            value
                        );

                    // CompareExchange stores combined only if listChanged still equals expected,
                    // and returns what it found; if another thread subscribed in between, the loop
                    // retries from that newer value, so neither subscription is lost.
                    current =
                        System.Threading.Interlocked.CompareExchange(
                            ref listChanged,
                            combined,
                            expected
                        );
                }
                while (
                    current != expected
                );
            }
            remove
            {
                EventHandler current,
                             expected,
                             combined;

                current = listChanged;

                do
                {
                    expected = current;

                    // Delegate.Remove yields null once the last handler is gone, which leaves
                    // listChanged null so OnListChanged skips the call.
                    combined =
                        (System.EventHandler)
                        Delegate.Remove(
                            expected,
                            value
                        );

                    current =
                        System.Threading.Interlocked.CompareExchange(
                            ref listChanged,
                            combined,
                            expected
                        );
                }
                while (
                    current != expected
                );
            }
        }

        private void OnListChanged()
        {
            // Reading the field once into a local means a concurrent unsubscribe cannot null it
            // between the check and the invocation.
            var temp = listChanged;

            if (temp != null)
            {
                temp(
                    this,
                    new System.EventArgs()
                );
            }
        }
    }

    public class PropertyValueChangedEventArgs : System.EventArgs
    {
        private object oldValue;
        private string propertyName;
        private object newValue;

        public PropertyValueChangedEventArgs()
        {
        }

        /// <summary>
        /// a is the property name, b the old value and c the new value.
        /// </summary>
        public PropertyValueChangedEventArgs(
            string a,
            object b,
            object c
        ) : this()
        {
            this.PropertyName = a;
            this.NewValue = c;
            this.OldValue = b;
        }

        public object OldValue
        {
            get
            {
                return oldValue;
            }
            set
            {
                oldValue = value;
            }
        }

        public string PropertyName
        {
            get
            {
                return propertyName;
            }
            set
            {
                propertyName = value;
            }
        }

        public object NewValue
        {
            get
            {
                return newValue;
            }
            set
            {
                newValue = value;
            }
        }
    }

    public class PropertyValueChangingEventArgs : System.EventArgs
    {
        private string propertyName;
        private object oldValue,   newValue;
        private bool cancel;

        /// <summary>
        /// Cancel starts false; the three-argument constructor chains here through this(), so it
        /// does too.
        /// </summary>
        public PropertyValueChangingEventArgs()
        {
            Cancel = false;
        }

        public PropertyValueChangingEventArgs(
            string a,
            object b,
            object c
        ) : this()
        {
            this.PropertyName = a;
            this.OldValue = b;
            this.NewValue = c;
        }

        public string PropertyName
        {
            get
            {
                return propertyName;
            }
            set
            {
                propertyName = value;
            }
        }

        public object OldValue
        {
            get
            {
                return oldValue;
            }
            set
            {
                oldValue = value;
            }
        }

        public object NewValue
        {
            get
            {
                return newValue;
            }
            set
            {
                newValue = value;
            }
        }

        public bool Cancel
        {
            get
            {
                return cancel;
            }
            set
            {
                cancel = value;
            }
        }
    }

    /// <summary>
    /// With ClassInterfaceType.None, COM clients see the class only through the interfaces it
    /// implements, under the fixed Guid.
    /// </summary>
    [
        ComVisible(true),
        Guid("9751D03F-FB4D-48e3-9895-79BFFD1C5E72"),
        ClassInterface(ClassInterfaceType.None)
    ]
    public class SaveFileDialogService : GLAFJDHIGMMHEOFLNFFDHODBLJHCANFFKJJD
    {
        /// <summary>
        /// a is the title, b and c build the filter, d is the initial file name and receives the
        /// chosen path, and e reports that no file was confirmed.
        /// </summary>
        public void GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(
            string a,
            string b,
            string c,
            ref string d,
            ref bool e
        )
        {
            // e starts true and is cleared only on OK, so any other dialog result leaves e true
            // and d unchanged.
            e = true;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = a;
            // The filter concatenates b, two strings fetched by id from the CALVARA lookup, and c,
            // which appears twice.
            dialog.Filter = b +
                                            CALVARA.
                                            IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                                            IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178542) +
                                            c +
                                            CALVARA.
                                            IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                                            IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178554) +
                                            c;
            dialog.FileName = d;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                d = dialog.FileName;
                e = false;
            }
        }
    }

    public class SelectedValueChangedEventArgs : System.EventArgs
    {
        private object previouslySelectedValue,
                       selectedValue;

        public object PreviouslySelectedValue
        {
            get
            {
                return previouslySelectedValue;
            }
            set
            {
                previouslySelectedValue = value;
            }
        }

        public object SelectedValue
        {
            get
            {
                return selectedValue;
            }
            set
            {
                selectedValue = value;
            }
        }

        /// <summary>
        /// a is the previous value and b the newly selected one.
        /// </summary>
        public SelectedValueChangedEventArgs(
            object a,
            object b
        )
        {
            PreviouslySelectedValue = a;
            SelectedValue = b;
        }
    }

    public class CachedControlsUserControl : UserControl
    {
        /// <summary>
        /// Maps a Name to the first control registered under it; a later control with the same Name
        /// is not stored.
        /// </summary>
        private Dictionary<string, Control> controlCache;

        /// <summary>
        /// The cache exists before InitializeComponent, so controls added during initialization are
        /// cached.
        /// </summary>
        public CachedControlsUserControl()
        {
            controlCache = new Dictionary<string, Control>();
            InitializeComponent();
        }

        /// <summary>
        /// The removal goes by name alone, so whatever control currently holds that name is
        /// dropped, even if it is a different instance.
        /// </summary>
        private void RemoveFromCache(Control a)
        {
            if (controlCache == null)
            {
                controlCache =
                    new Dictionary<string, Control>();
            }
            else
            {
                controlCache.Remove(a.Name);
            }
        }

        /// <summary>
        /// Returns true only when the name was new; a second control named "okButton" leaves the
        /// first entry in place and returns false.
        /// </summary>
        private bool AddToCache(Control a)
        {
            if (controlCache == null)
            {
                controlCache =
                    new Dictionary<string, Control>();
            }

            if (!controlCache.ContainsKey(a.Name))
            {
                controlCache.Add(a.Name, a);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Descends into a child's Controls only when that child was newly cached, so the whole
        /// subtree under a duplicate name is skipped.
        /// </summary>
        private void AddControlsToCache(
            Control.ControlCollection a
        )
        {
            if (a == null)
            {
                return;
            }

            foreach (Control child in a)
            {
                if (AddToCache(
                    child
                ))
                {
                    AddControlsToCache(
                        child.Controls
                    );
                }
            }
        }

        /// <summary>
        /// Clears and walks the full tree under this.Controls; the user control itself is not
        /// added.
        /// </summary>
        protected void RebuildControlCache()
        {
            if (controlCache == null)
            {
                controlCache =
                    new Dictionary<string, Control>();
            }
            else
            {
                controlCache.Clear();
            }

            AddControlsToCache(
                this.Controls
            );
        }

        /// <summary>
        /// Only the added control is cached, not the descendants it already carries;
        /// RebuildControlCache picks those up.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs a)
        {
            base.OnControlAdded(a);
            AddToCache(a.Control);
        }

        /// <summary>
        /// Drops the removed control by name, then purges its descendants.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs a)
        {
            base.OnControlRemoved(a);
            RemoveFromCache(a.Control);
            RemoveControlsFromCache(a.Control.Controls);
        }

        private void RemoveControlsFromCache(
            Control.ControlCollection a
        )
        {
            if (a == null || controlCache == null)
            {
                return;
            }

            foreach (Control child in a)
            {
                Control cached;

                // The identity check keeps a same-named control elsewhere in the tree cached when
                // an unrelated subtree is removed.
                if (controlCache.TryGetValue(child.Name, out cached) && cached == child)
                {
                    controlCache.Remove(child.Name);
                }

                RemoveControlsFromCache(child.Controls);
            }
        }

        /// <summary>
        /// b selects whether the cache is consulted first and updated afterwards; with b false only
        /// the tree search runs.
        /// </summary>
        public Control FindControl(string a, bool b)
        {
            if (b == true)
            {
                Control cached = null;

                if (
                    controlCache != null &&
                    controlCache.ContainsKey(a) &&
                    !String.IsNullOrEmpty(a)
                )
                {
                    cached = controlCache[a];
                }

                if (cached != null)
                {
                    return cached;
                }
            }

            // On a cache miss or with b false, the whole control tree is searched recursively by
            // Name.
            Control[] found =
                this.Controls.Find(a, true);

            // Exactly one match is required before found[0] is read.
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
               Require.
               True(found.Length == 1);

            // AddToCache stores the result only if its name is not cached yet.
            if (b == true)
            {
                AddToCache(
                    found[0]
                );
            }

            return found[0];
        }

        private IContainer components;

        /// <summary>
        /// components are disposed only when a is true, that is on an explicit Dispose call.
        /// </summary>
        protected override void Dispose(bool a)
        {
            if (a && components != null)
            {
                components.Dispose();
            }

            base.Dispose(a);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }

    public class OpacitySetting : ITransparencyTarget
    {
        private OptionalByte transparency;

        public OpacitySetting(OptionalByte a)
        {
            this.Transparency = a;
        }

        /// <summary>
        /// Routes through the Opacity setter, so the double is clamped and converted there.
        /// </summary>
        public OpacitySetting(double a)
        {
            this.Opacity = a;
        }

        public OptionalByte Transparency
        {
            get
            {
                return transparency;
            }
            set
            {
                transparency = value;
            }
        }

        public double Opacity
        {
            get
            {
                // A missing value, or a Value above 255, reads as fully opaque.
                if (
                    transparency.HasValue ==
                        false ||
                    transparency.Value > 255
                )
                {
                    return 1.0;
                }
                else
                {
                    // For example, a Value of 127 gives 127 / 255.0 ≈ 0.498.
                    return transparency.Value / 255.0;
                }
            }
            set
            {
                // Values at or above 1.0 store OptionalByte(false, 255), and negatives store
                // OptionalByte(true, 0).
                if (value >= 1.0)
                {
                    transparency =
                        new OptionalByte(false, 255);
                }
                else if (value < 0.0)
                {
                    transparency =
                        new OptionalByte(true, 0);
                }
                else
                {
                    // The cast truncates: 0.5 * 255.0 = 127.5 becomes 127, so setting 0.5 and
                    // reading it back gives about 0.498.
                    transparency =
                        new OptionalByte(true, (byte)(value * 255.0));
                }
            }
        }
    }
}
