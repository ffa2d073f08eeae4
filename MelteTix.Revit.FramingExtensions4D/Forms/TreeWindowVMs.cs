/*
 * Builds the four-node settings tree of the smart-assemblies window and keeps each tab's preview
 * images in step with the shared settings object. The window view model subscribes its refresh
 * handler to several settings objects in its constructor, builds the nodes, then runs one refresh.
 * The refresh finds each tab provider's public RefreshTabImages method by reflection and passes it
 * the current settings. Each provider builds an image file name by appending suffix letters to a
 * base name and assigns it to its inner or side image. All errors during a refresh are swallowed,
 * so a failing provider keeps its previous image.
 */
using MelteTix.CommonControls.UI.TreeConfiguration.Classes;
using MelteTix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using MelteTix.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using MelteTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using MelteTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using MelteTix.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB;
using Microsoft.Win32;
using Prism.Events;
using System.ComponentModel;
using System.Text;

namespace MelteTix.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Plain holder for a node's name, image, preview image, tag and visibility; its setters raise
    /// no change notification.
    /// </summary>
    public class TreeNodeInfoVM
    {
        private string _displayName;
        private string _resourceImage;
        private string _previewResourceImage;

        public string PreviewResourceImage
        {
            get { return _previewResourceImage; }
            set
            {
                _previewResourceImage = value;

            }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }


        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public string ResourceImage
        {
            get { return _resourceImage; }
            set { _resourceImage = value; }
        }

        /// <summary>
        /// Visibility starts true, and the constructor does not set it.
        /// </summary>
        private bool _isVisible = true;
        /// <summary>
        /// Public field with an empty default; the constructor always overwrites it with the given
        /// tag.
        /// </summary>
        public string TAG = "";

        public TreeNodeInfoVM(string name, string imageResource,string tag, string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;

            _previewResourceImage = previewImageResource;
            TAG = tag;
        }
    }

    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {

        public Document ProjectDocument { get; set; }

        /// <summary>
        /// Replacing the settings here does not move the event subscriptions made in the
        /// constructor to the new object.
        /// </summary>
        public SmartAssembliesSettingsVM SAS
        {
            get { return _sas; }
            set
            {
                _sas = value;
            }
        }


        /// <summary>
        /// The settings are passed to the base class as well, and the event aggregator defaults to
        /// null.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator = null) : base(sas)
        {
            // The aggregator is stored on the settings object before any handler is wired, so
            // handlers already see it.
            sas._eventAggregator = eventAggregator;
            _sas = sas;

            _sas.PropertyChanged += SettingsChangeed;

            // If MainElementPriorities or its Priorities collection is null, the exception is
            // swallowed, and priority item edits then trigger no refresh.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch { }

            // The visibility object is wired to its own handler rather than to this view model's
            // refresh.
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;

            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;

            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;

            // Only priority items already in the list are subscribed; items added later do not
            // trigger a refresh through this subscription.
            _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += SettingsChangeed);
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;


            // Runs after all subscriptions so that the refresh at the end of InitTree reads fully
            // wired settings.
            InitTree();
        }

        /// <summary>
        /// Field initializers run before the base constructor, so this default instance is held
        /// only until the constructor assigns the passed settings.
        /// </summary>
        SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();


        /// <summary>
        /// The order of the TreeNodes.Add calls sets the display order: main geometry with six
        /// tabs, smart dimensions, dimensioning priority, then note positioning.
        /// </summary>
        private void InitTree()
        {
            CommonDimensioningInViewTabProvider cominViewTab = new CommonDimensioningInViewTabProvider();
            DimensioningRulesTabProvider dimRulesTab = new DimensioningRulesTabProvider();


            NonStandartCutsTabProvider nonStandCut = new NonStandartCutsTabProvider();

            StandartCutsTabProvider stndCutTab = new StandartCutsTabProvider();

            OpeningsTabProvider openingTab = new OpeningsTabProvider();


            MeSlitOnEqualityTabProvider splitTab = new MeSlitOnEqualityTabProvider();

            // The order of this collection is the order in which the six geometry tabs are listed
            // under the node.
            var mainGeometryTabs = new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                cominViewTab, dimRulesTab, nonStandCut, stndCutTab, openingTab,  splitTab
            };

            var mainGeometryNode = new TreeViewNodeProvider("Main Element Geometry", mainGeometryTabs,"MainElementGeometry");

            mainGeometryNode.ImageResourceName = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png";

            SmartDimensioningTabProvider sDimansTap = new SmartDimensioningTabProvider();

            var smarDimensionsTabs = new ObservableCollectionEx<ITreeViewTabProvider>()
            { sDimansTap
            };

            var smarDimensions = new TreeViewNodeProvider("Smart Dimensions", smarDimensionsTabs, "SmartDimensions");

            smarDimensions.ImageResourceName = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png";


            TreeNodes.Add(mainGeometryNode);
            TreeNodes.Add(smarDimensions);

            //Work with dimensioning priority



            DimensionPriorityTabProvider priorTab = new DimensionPriorityTabProvider();


            var dimensioningPriorityTabs = new ObservableCollectionEx<ITreeViewTabProvider>()
            { priorTab
            };

            var dimPrior = new TreeViewNodeProvider("Dimensioning Priority & Notes", dimensioningPriorityTabs, "DimPriority");

            dimPrior.ImageResourceName = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png";


            TreeNodes.Add(dimPrior);


            NotePositioningTabProvider notePosTab = new NotePositioningTabProvider();
            var notePositioningTap = new ObservableCollectionEx<ITreeViewTabProvider>()
            { notePosTab};

            var notePosNode = new TreeViewNodeProvider("Note Positioning", notePositioningTap, "DimPriority");

            notePosNode.ImageResourceName = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png";


            TreeNodes.Add(notePosNode);



            // The first refresh gives the tabs images that match the loaded settings before any
            // change event fires; the handler ignores its sender and arguments, so nulls are
            // accepted.
            SettingsChangeed(null, null);
        }

        /// <summary>
        /// Call after any property change to refresh tab images
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {

            // The outer try covers failures while enumerating the nodes or a node's tabs, such as
            // a null tab collection.
            try
            {
                foreach (var node in TreeNodes)
                {
                    foreach (var tab in node.TabsProvider)
                    {
                        try
                        {
                            // GetMethod finds a public method by name, and ?. skips providers that
                            // lack one. If overloads make the match ambiguous, the exception is
                            // caught here, and only that tab is skipped.
                            tab.GetType().GetMethod("RefreshTabImages")?.Invoke(tab, new object[] { SAS });

                        }
                        catch { }

                    }
                }


            }
            catch { }



        }
    }

    /// <summary>
    /// The only provider whose refresh changes the side image instead of the inner one.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {

        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
            TabInnerImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";

        }

        /// <summary>
        /// Find returns the first item with IsSelected set. With no selection or with Unknown, the
        /// name stays "DimensionPrioritySide".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var intTabName = "DimensionPrioritySide";
                // A failure while reading priorities is swallowed here, so the side image is still
                // set using whatever name was built so far.
                try
                {
                    var item = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
                    if (item != null)
                    {
                        // For example, a selected Openings item gives
                        // "DimensionPrioritySideOO.png". HostedElements and HostedSteelElements
                        // both map to "HE", so they share an image.
                        switch (item.Item)
                        {
                            case DimensionableItemType.Unknown:
                                break;
                            case DimensionableItemType.HostedElements:
                                intTabName += "HE";
                                break;
                            case DimensionableItemType.Openings:
                                intTabName += "OO";
                                break;                  
                            case DimensionableItemType.ClosedLoopHoles:
                                intTabName += "HH";
                                break;
                            case DimensionableItemType.TotalDimenison:
                                intTabName += "TD";
                                break;
                            case DimensionableItemType.CutOpeningByDepth:
                                intTabName += "SC";
                                break;
                            case DimensionableItemType.CutOpeningNonStandart:
                                intTabName += "NC";
                                break;
                            case DimensionableItemType.HostedMasses:
                                intTabName += "WS";
                                break;
                            case DimensionableItemType.HostedSteelElements:
                                intTabName += "HE";
                                break;
                            case DimensionableItemType.CutHole:
                                intTabName += "PC";
                                break;
                            case DimensionableItemType.Rebar:
                                intTabName += "RB";
                                break;
                            default:
                                break;
                        }
                    }
                          

                }
                catch { }
    
                // Uses a full pack URI, while the other refresh methods assign a relative path.
                TabOutterImage = $"pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\{intTabName}.png";

            }
            catch { }

        }
    }


    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {

        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
        }

        /// <summary>
        /// Underline letters are added in the fixed order T, B, L, R, and only when underlines are
        /// on; C is added independently. For example, top and left underlines with joined corners
        /// give "NotePositioningTLC.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var intTabName = "NotePositioning";


                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                    {
                        intTabName += "T";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                    {
                        intTabName += "B";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                    {
                        intTabName += "L";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                    {
                       intTabName += "R";
                    }


                }

                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                {
                    intTabName += "C";

                }

                intTabName += ".png";


                // A relative path, unlike the pack URIs set in the constructor.
                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{intTabName}";


            }
            catch { }

        }

    }

    public class OpeningsSettings
    {
        string CurrentNode = "Main";

        string CurrentTab = "InView";

    }

    /// <summary>
    /// Implements main geometry tabs
    /// </summary>
    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {

        /// <summary>
        /// The inner image stays unset until the first refresh assigns one.
        /// </summary>
        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
            TabOutterImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
        }

        /// <summary>
        /// Appends F, S and B in that order, one for each side the priorities report as enabled.
        /// For example, front and back give "CommonDimensioningFB.png", and none gives
        /// "CommonDimensioning.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var intTabName = "CommonDimensioning";



                if (settings.MainElementPriorities.Front())
                {
                    intTabName += "F";
                }

                if (settings.MainElementPriorities.Side())
                {
                    intTabName += "S";
                }


                if (settings.MainElementPriorities.Back())
                {
                    intTabName += "B";
                }

                intTabName += ".png";


                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{intTabName}";


            }
            catch { }

        }

    }
    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {

        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
        }

        /// <summary>
        /// The two checks are independent, but one rule value can match at most one of them, so any
        /// other rule gives "DimensioningRules.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var intTabName = "DimensioningRules";



                if (settings.PositioningRule == DimensionPositioningRules.TopLevelAnchoring )
                {
                    intTabName += "TL";
                }

                if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    intTabName += "NS";
                }
     

                intTabName += ".png";


                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{intTabName}";


            }
            catch { }

        }

    }
    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {

        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            TabOutterImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
        }

        /// <summary>
        /// The rule suffix comes first, then J. For example, TopLevelAnchoring with joined cuts
        /// gives "NonStandartCutsTLJ.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var intTabName = "NonStandartCuts";



                if (settings.PositioningRule == DimensionPositioningRules.TopLevelAnchoring)
                {
                    intTabName += "TL";
                }
                else  if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    intTabName += "NS";
                }


                if (settings.JoinNonStandartCuts)
                {
                    intTabName += "J";
                }


                intTabName += ".png";


                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{intTabName}";


            }
            catch { }

        }

    }


    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {

        public StandartCutsTabProvider()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";
            TabOutterImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";
          
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var intTabName = "StandartCuts";



                if (settings.PositioningRule == DimensionPositioningRules.TopLevelAnchoring)
                {
                    intTabName += "TL";
                }

                else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    intTabName += "NS";
                }
                               
                // Joining all cuts takes precedence over joining standard cuts. For example,
                // NoRule with both flags set gives "StandartCutsNSJALL.png", not "…NSJ".
                if (settings.JoinStandartAndNonStandartCuts)
                {
                    intTabName += "JALL";
                }
                else if (settings.JoinStandartCuts)
                {
                    intTabName += "J";
                }

               


                intTabName += ".png";


                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{intTabName}";


            }
            catch { }

        }

    }

    public class OpeningsTabProvider : TreeViewTabProviderBase
    {

        public OpeningsTabProvider()
        {
            TAG = "Openings";
            DisplayName = "Openings";
            TabOutterImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var intTabName = "Openings";


                if (settings.PositioningRule == DimensionPositioningRules.TopLevelAnchoring)
                {
                    intTabName += "TL";
                }

                else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    intTabName += "NS";
                }

                if (settings.JoinOpeningsInOneLine)
                {
                    intTabName += "J";
                }

                // A suffix is always added: values above 4 give DO, and 4 or less give DC. For
                // example, NoRule, joined openings and a value of 5 give "OpeningsNSJDO.png".
                if (settings.CutIsOpeningIfBiggerThen > 4) // 1200 mm
                {
                    intTabName += "DO";
                }
                else
                {
                    intTabName += "DC";
                }




                intTabName += ".png";


                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{intTabName}";


            }
            catch { }

        }
    }


    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {

        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
            TabOutterImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";
          
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var intTabName = "JointDimensions";

    


                // Gives "JointDimensionsJ.png" when splitting on equality is on, otherwise
                // "JointDimensions.png".
                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                {
                    intTabName += "J";
                }
           


                intTabName += ".png";


                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{intTabName}";


            }
            catch { }

        }
    }

    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {

        public SmartDimensioningTabProvider()
        {
            TAG = "SmartDimensioningTabTemplate";
            // The caption comes from a localization lookup by key rather than from a literal.
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");

            TabOutterImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
            TabInnerImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
        }

        /// <summary>
        /// Present so that the reflective refresh finds a method; the images stay those set in the
        /// constructor.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            //Not need to change imagess
        }
    }
}
