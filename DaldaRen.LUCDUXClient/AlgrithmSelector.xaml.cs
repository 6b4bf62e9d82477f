/*
 * Shows one toggle item per available algorithm and keeps a combined flag value,
 * SelectedAlgrithms, in step with the items' Selected states in both directions. Assigning
 * AvailableAlgrithms rebuilds the items, and each item reports back to OnSelectedChanged. A user
 * toggle there rewrites SelectedAlgrithms, and a change to SelectedAlgrithms ticks the matching
 * items and raises SelectedAlgrithmsChanged. Ticking an exclusive item clears every other
 * exclusive item, while non-exclusive items combine freely with anything. The _isUpdating flag,
 * set through SuspendChange and ResumeChange, stops the item events that these updates cause from
 * re-entering the toggle logic.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DaldaRen.Tools;

namespace DaldaRen.LUCDUXClient
{
    /// <summary>
    /// Interaction logic for AlgrithmSelector.xaml
    /// </summary>
    public partial class AlgrithmSelector : UserControl
    {
        public AlgrithmSelector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True while the control itself is changing item states. Item events that arrive then are
        /// ignored, so that deselecting the other exclusive items inside OnSelectedChanged does not
        /// run OnSelectedChanged again for each of them.
        /// </summary>
        bool _isUpdating = false;

        public event EventHandler SelectedAlgrithmsChanged; 
        /// <summary>
        /// Handles every item's AlgrithmSelectedChanged event. It starts from the current
        /// SelectedAlgrithms and sets or clears the toggled item's bit, and ticking an exclusive
        /// item also clears the bit and the Selected state of every other exclusive item. Example
        /// with selection Mpl1 | Ch4: ticking Cirrus clears Mpl1, unticks its item and adds Cirrus,
        /// giving Cirrus | Ch4. Ticking Sodium instead gives Mpl1 | Ch4 | Sodium.
        /// </summary>
        private void OnSelectedChanged(object sender, EventArgs args)
        {
            if (_isUpdating) return;
            SuspendChange();
            Algrithm algrithm = SelectedAlgrithms;
            AlgrithmItem item = sender as AlgrithmItem;
            if (item.IsExclusive)
            {
                if (item.Selected)
                {
                    foreach (AlgrithmItem i in selectorList.Items)
                    {
                        if (i.IsExclusive)
                        {
                            if (item == i)
                            {
                                algrithm = algrithm | item.Algrithm;
                            }
                            else
                            {
                                algrithm = algrithm & ~i.Algrithm;
                                // Raises that item's own event, which returns at once because
                                // updates are suspended.
                                i.Selected = false;
                            }
                        }
                    }
                }
                else
                    algrithm = algrithm & ~item.Algrithm;
            }
            else
            {
                if (item.Selected)
                {                    
                    algrithm = algrithm | item.Algrithm;
                }
                else
                    algrithm = algrithm & ~item.Algrithm;
            }
            // Writing the property runs OnSelectedAlgrithmsChanged only if the value differs,
            // which re-ticks items and raises the public event; an unchanged value raises nothing.
            SelectedAlgrithms = algrithm;

            ResumeChange();
        }

        void SuspendChange()
        {
            _isUpdating = true;
        }

        void ResumeChange()
        {
            _isUpdating = false;
        }
        public Algrithm[] AvailableAlgrithms
        {
            get { return (Algrithm[])GetValue(AvailableAlgrithmsProperty); }
            set { SetValue(AvailableAlgrithmsProperty, value); }
        }

        // Using a DependencyProperty as the backing store for AvailableAlgrithms.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty AvailableAlgrithmsProperty =
            DependencyProperty.Register("AvailableAlgrithms", typeof(Algrithm[]), typeof(AlgrithmSelector), new FrameworkPropertyMetadata(null,new PropertyChangedCallback(OnAvailableAlgrithmsPropertyChanged)));

        private static void OnAvailableAlgrithmsPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((AlgrithmSelector)sender).OnAvailableAlgrithmsChanged();
        }

        /// <summary>
        /// Replaces all items with new ones built from AvailableAlgrithms in array order, and marks
        /// each one exclusive or not through GetIsExclusive. An existing selection is reapplied to
        /// the new items and announced again. With no selection the first item is ticked, which
        /// runs OnSelectedChanged and so sets SelectedAlgrithms to that item's bit. An empty array
        /// leaves the list empty and the selection unchanged.
        /// </summary>
        void OnAvailableAlgrithmsChanged()
        {
            selectorList.Items.Clear();
            foreach(Algrithm alg in AvailableAlgrithms)
            {
                selectorList.Items.Add(new AlgrithmItem(alg,GetIsExclusive(alg), new EventHandler(OnSelectedChanged)));
            }
            if (selectorList.Items.Count > 0)
            {
                if (SelectedAlgrithms != Algrithm.None)
                    OnSelectedAlgrithmsChanged();
                else
                    ((AlgrithmItem)selectorList.Items[0]).Selected = true;
            }
        }

        static readonly DependencyProperty SelectedAlgrithmsProperty =
            DependencyProperty.Register("SelectedAlgrithms", typeof(Algrithm), typeof(AlgrithmSelector), new PropertyMetadata(Algrithm.None, new PropertyChangedCallback(OnSelectedAlgrithmsPropertyChanged)));

        public Algrithm SelectedAlgrithms
        {
            get { return (Algrithm)GetValue(SelectedAlgrithmsProperty); }
            set { SetValue(SelectedAlgrithmsProperty, value); }
        }

        private static void OnSelectedAlgrithmsPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((AlgrithmSelector)sender).OnSelectedAlgrithmsChanged();
        }

        /// <summary>
        /// Ticks the items whose bit overlaps the selection and unticks the others. Updates are
        /// suspended so these ticks do not feed back into OnSelectedChanged, and
        /// SelectedAlgrithmsChanged is raised once per call, after resuming.
        /// </summary>
        void OnSelectedAlgrithmsChanged()
        {
            SuspendChange();
            foreach (AlgrithmItem i in selectorList.Items)
            {
                i.Selected = (i.Algrithm & SelectedAlgrithms) != Algrithm.None;
            }
            ResumeChange();
            if (SelectedAlgrithmsChanged != null)
                SelectedAlgrithmsChanged(this, new EventArgs());
        }

        /// <summary>
        /// Returns true for every value except the seven in the second case group. The default
        /// branch keeps the initial true, so an algorithm missing from both lists counts as
        /// exclusive.
        /// </summary>
        bool GetIsExclusive(Algrithm algrithm)
        {
            bool isExclusive = true;
            switch(algrithm)
            {
                case Algrithm.AblationAndBackscatter:
                case Algrithm.Mpl1:
                case Algrithm.Mpl2:
                case Algrithm.Mpl3:
                case Algrithm.Mpl3B:
                case Algrithm.Mpl4:
                case Algrithm.AtmoBackscatter:
                case Algrithm.BackscatterCrossSection:
                case Algrithm.Cirrus:
                case Algrithm.CircularDepolarization:
                case Algrithm.CN:
                case Algrithm.Drag:
                case Algrithm.Depolarization:
                case Algrithm.Extinction:
                case Algrithm.LinearDepolarization:
                case Algrithm.Ndvi:
                case Algrithm.NetCH4:
                case Algrithm.OpticalDepth:
                case Algrithm.Pollen:
                case Algrithm.Potassium:
                case Algrithm.RayliehTemperature:
                case Algrithm.Rhi:
                case Algrithm.Swir:
                case Algrithm.WaterVapor:
                    isExclusive = true;
                    break;
                case Algrithm.DepolarizationRatio:                    
                case Algrithm.NoiseCa1:
                case Algrithm.NoiseSi1:
                case Algrithm.Zdr:
                case Algrithm.AtmoTrans:
                case Algrithm.Ch4:
                case Algrithm.Sodium:
                    isExclusive = false;
                    break;
                default:
                    break;
            }
            return isExclusive;
        }
    }
}
