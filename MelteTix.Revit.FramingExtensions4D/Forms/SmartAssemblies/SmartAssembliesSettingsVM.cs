using System.ComponentModel;
using MelteTix.CommonControls.UI.TreeConfiguration.Classes;
using MelteTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using MelteTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using MelteTix.Wpf.Extensions.ObservableCollections;
using Prism.Events;

namespace MelteTix.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// The settings of smart assemblies: main element views, dimensioning rules, priorities and notes.
    /// </summary>
    public class SmartAssembliesSettingsVM : NotifyPropertyChangedBase
    {
        internal IEventAggregator _eventAggregator;

        private DimensionPositioningRules _positioningRule;
        private bool _joinNonStandartCuts, _joinStandartAndNonStandartCuts, _joinStandartCuts, _joinOpeningsInOneLine;
        private double _cutIsOpeningIfBiggerThen;

        public MainElementPriorities MainElementPriorities { get; set; } = new();
        public VisibilityMainElement VisibilityMainElement { get; set; } = new();
        public MainElementSplitOnEquality MainElementSplitOnEquality { get; set; } = new();
        public DimensionPriorities DimesnionPrioritys { get; set; } = new();

        public DimensionPositioningRules PositioningRule { get => _positioningRule; set => SetField(ref _positioningRule, value); }
        public bool JoinNonStandartCuts { get => _joinNonStandartCuts; set => SetField(ref _joinNonStandartCuts, value); }
        public bool JoinStandartAndNonStandartCuts { get => _joinStandartAndNonStandartCuts; set => SetField(ref _joinStandartAndNonStandartCuts, value); }
        public bool JoinStandartCuts { get => _joinStandartCuts; set => SetField(ref _joinStandartCuts, value); }
        public bool JoinOpeningsInOneLine { get => _joinOpeningsInOneLine; set => SetField(ref _joinOpeningsInOneLine, value); }
        public double CutIsOpeningIfBiggerThen { get => _cutIsOpeningIfBiggerThen; set => SetField(ref _cutIsOpeningIfBiggerThen, value); }
    }

    /// <summary>
    /// An item of a priority list that can be selected.
    /// </summary>
    public class SelectableItem<T> : NotifyPropertyChangedBase
    {
        private bool _isSelected;

        public SelectableItem(T item, bool isSelected)
        {
            Item = item;
            _isSelected = isSelected;
        }

        public T Item { get; }
        public bool IsSelected { get => _isSelected; set => SetField(ref _isSelected, value); }
    }

    public enum MainElementView
    {
        Front,
        Side,
        Back,
    }

    /// <summary>
    /// The views of the main element that are dimensioned, in priority order.
    /// </summary>
    public class MainElementPriorities
    {
        public ObservableCollectionEx<SelectableItem<MainElementView>> Priorities { get; set; } = new()
        {
            new(MainElementView.Front, true), new(MainElementView.Side, false), new(MainElementView.Back, false),
        };

        public bool Front() => IsSelected(MainElementView.Front);
        public bool Side() => IsSelected(MainElementView.Side);
        public bool Back() => IsSelected(MainElementView.Back);

        private bool IsSelected(MainElementView view) => Priorities.Any(p => p.Item == view && p.IsSelected);
    }

    /// <summary>
    /// Whether the main element is shown; notes when that setting has changed.
    /// </summary>
    public class VisibilityMainElement : NotifyPropertyChangedBase
    {
        private bool _isVisible = true;

        public bool IsVisible { get => _isVisible; set => SetField(ref _isVisible, value); }
        public bool IsChanged { get; private set; }

        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            IsChanged = true;
        }
    }

    public class MainElementSplitOnEquality : NotifyPropertyChangedBase
    {
        private bool _splitDimensionsOnEquality;

        public bool SplitDimensionsOnEquality { get => _splitDimensionsOnEquality; set => SetField(ref _splitDimensionsOnEquality, value); }
    }

    /// <summary>
    /// The order in which items are dimensioned, and how notes are placed.
    /// </summary>
    public class DimensionPriorities
    {
        public List<SelectableItem<DimensionableItemType>> Priority { get; set; } =
            Enum.GetValues(typeof(DimensionableItemType)).Cast<DimensionableItemType>().Skip(1).Select(t => new SelectableItem<DimensionableItemType>(t, false)).ToList();

        public NotePositioningSettings NotePositioningSettings { get; set; } = new();
    }

    public class NotePositioningSettings : NotifyPropertyChangedBase
    {
        private bool _putNoteUnderlines, _noteUnderlineTop, _noteUnderlineBottom, _noteUnderlineLeft, _noteUnderlineRight, _joinDimensionCorners;

        public bool PutNoteUnderlines { get => _putNoteUnderlines; set => SetField(ref _putNoteUnderlines, value); }
        public bool NoteUnderlineTop { get => _noteUnderlineTop; set => SetField(ref _noteUnderlineTop, value); }
        public bool NoteUnderlineBottom { get => _noteUnderlineBottom; set => SetField(ref _noteUnderlineBottom, value); }
        public bool NoteUnderlineLeft { get => _noteUnderlineLeft; set => SetField(ref _noteUnderlineLeft, value); }
        public bool NoteUnderlineRight { get => _noteUnderlineRight; set => SetField(ref _noteUnderlineRight, value); }
        public bool JoinDimensionCorners { get => _joinDimensionCorners; set => SetField(ref _joinDimensionCorners, value); }
    }
}
