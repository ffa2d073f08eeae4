/*
 * Builds the navigation tree for a settings window that edits either a part configuration or a
 * sheathing configuration. Each tree node gets a caption, a tree image path and a list of tab
 * providers, and each tab is bound through Data to one slice of the configuration view model. The
 * constructor stores the configuration, subscribes to its PropertyChanged event and calls
 * InitTabs. InitTabs picks the part or the sheathing builder by the runtime type of the
 * configuration, then forces one image refresh. The builders read the frame host type and the
 * steel-tool flag from global state to choose image paths, append nodes to the inherited TreeNodes
 * in a fixed order, and hook VisibilityChanged so nodes and tabs can be shown or hidden later.
 * SettingsChanged walks every tab of every node and calls its RefreshTabImages method by
 * reflection.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using MelteTix.CollectionExtensions;
using MelteTix.CommonControls.UI.TreeConfiguration.Classes;
using MelteTix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using MelteTix.Repository.Configuration;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;
using MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using MelteTix.SplitExtentions;
using MelteTix.Utilities.ErrorLogUtils;
using MelteTix.Wpf.Extensions.ObservableCollections;
using Ac.Mui;

namespace MelteTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Tree window view model for one configuration object of type T. T must be a reference type
    /// with a parameterless constructor that implements both configuration interfaces. Only the
    /// runtime types PartConfigurationVM and SheathingConfigurationVM lead InitTabs to add nodes.
    /// For any other T, and for a null configuration, InitTabs adds no nodes of its own, and the
    /// one refresh it triggers walks whatever TreeNodes already holds.
    /// </summary>
    public class
        PartOrSheathingConfigurationTreeWindowVM<T> : TreeWindowVM
        where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
    {
        /// <summary>
        /// The same configuration object is passed to the base constructor and kept in
        /// EffectiveConfigurationVm. The order below matters: the property must be assigned before
        /// InitTabs, because the type switch and SettingsChanged both read it. With the default
        /// null, the pattern test fails, so no handler is attached, no type case matches and no
        /// nodes are built here.
        /// </summary>
        public PartOrSheathingConfigurationTreeWindowVM(T effectiveConfigurationVm = null) : base(effectiveConfigurationVm)
        {
            // Assigned once. The property has no setter, so the subscription and the tree built
            // below always refer to this instance.
            EffectiveConfigurationVm = effectiveConfigurationVm;
            // Only a configuration that implements INotifyPropertyChanged gets live image
            // refreshes. Any other configuration still gets the single refresh that InitTabs runs
            // after building the tree. SettingsChanged ignores which property changed, so every
            // change refreshes every tab.
            if (EffectiveConfigurationVm is INotifyPropertyChanged inotifyVm)
                inotifyVm.PropertyChanged += SettingsChanged;

            // Builds every node and tab, hooks visibility updates, and runs the first image
            // refresh. Exceptions inside are logged rather than thrown, so the constructor always
            // returns, although the tree may be incomplete.
            InitTabs();
        }

        /// <summary>
        /// The configuration the window edits. It may be null, and SettingsChanged passes it to
        /// every tab's RefreshTabImages.
        /// </summary>
        public T EffectiveConfigurationVm { get; }

        /// <summary>
        /// Folder for node images in the part tree, always under NonSheathingParts and always
        /// ending in a backslash so a file name can be appended. It picks one of four folders:
        /// non-wall plus steel gives ImagesFloorMetal, non-wall plus wood gives ImagesFloorWood,
        /// wall plus steel gives ImagesM, and wall plus wood gives Images. Global state is read on
        /// every access, so the folder reflects the state at the moment each node is built.
        /// </summary>
        private static string TreeImagesBasePathPartConf
        {
            get
            {
                // Every host type other than WallFrame takes the floor folders, including roof
                // frames. The roof distinction appears only in the file-name prefix the builders
                // add.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.WallFrame)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                        return 
                            "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal\\Tree\\";
                    
                    return
                        "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood\\Tree\\";
                }

                if (GLOBAL_STATE.IsSteelTool())
                    return
                        "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM\\Tree\\";

                return
                    "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tree\\";
            }
        }

        /// <summary>
        /// Same four-way choice as the part-tree property, but the folders sit directly under
        /// Resources, without the NonSheathingParts segment. Example: a floor frame with the steel
        /// tool gives the Resources ImagesFloorMetal Tree folder, to which a builder appends
        /// "SheathingDimensionsTree.png".
        /// </summary>
        private static string TreeImagesBasePathSheathingConf
        {
            get
            {
                // Roof frames and any other non-wall host type fall into the floor branch here as
                // well.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.WallFrame)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                        return
                            "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal\\Tree\\";
                    
                    return "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood\\Tree\\";
                }

                if (GLOBAL_STATE.IsSteelTool())
                    return
                        "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM\\Tree\\";
                
                return
                    "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tree\\";
            }
        }

        /// <summary>
        /// Works out the shared visibility flag, builds the tree for the concrete configuration
        /// type, then refreshes tab images once. The whole sequence sits inside one try. A failure
        /// part-way through leaves the nodes already added in TreeNodes and skips the refresh.
        /// </summary>
        private void InitTabs()
        {
            // Controls the L, V and T connection nodes and the start/end connection tabs. It is
            // false only when the host is not a wall frame and OPEN_ALL_TREE is false. Example: a
            // floor frame with OPEN_ALL_TREE false gives false, so those nodes start hidden. A
            // wall frame always gives true.
            bool isVisible = true;
            try
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.WallFrame
                    && GLOBAL_SETTINGS.OPEN_ALL_TREE == false)
                    isVisible = false;

                // Type pattern switch on the runtime object. A null value or any other type
                // matches no case, so no nodes are added and execution goes straight to the
                // refresh.
                switch (EffectiveConfigurationVm)
                {
                    case PartConfigurationVM partConfigurationVm:
                        InitTabsPartConfiguration(partConfigurationVm, isVisible);
                        break;
                    case SheathingConfigurationVM sheathingConfigurationVm:
                        InitTabsSheathingConfiguration(sheathingConfigurationVm, isVisible);
                        break;
                }

                // Runs the refresh by hand once every node exists, so tab images match the
                // configuration before any property changes. The handler never reads sender or the
                // event arguments, which is why null is passed for both.
                SettingsChanged(null, null);
            }
            catch (Exception error)
            {
                // The error is logged and swallowed, so a missing settings object cannot stop the
                // window from being constructed. The tree is then left with whatever nodes were
                // added before the exception.
                error.LogError();
            }
        }

        /// <summary>
        /// Builds ten nodes in this order: dimensions, layout, division profile, mark, opening, L
        /// connection, V connection, free end connection, T connection and CNC nailing. Every tab
        /// here is a single-layer tab, with no inner/outer sheathing split. isVisibleTreeOrTab
        /// gates the L, V and T nodes and the start/end connection tab, both at construction and
        /// inside the VisibilityChanged handler.
        /// </summary>
        private void InitTabsPartConfiguration(PartConfigurationVM partConfigurationVm, bool isVisibleTreeOrTab)
        {
            // Display attributes are initialised once for the whole part configuration, before any
            // tab is bound. The sheathing builder instead calls InitDisplayAttributes on each
            // section.
            partConfigurationVm.InitDisplayAttributes();

            // The first and fourth constructor strings are identical here. The tab image folder is
            // a fixed path under NonSheathingParts Images and does not go through the host-type
            // and steel switch that the node image uses.
            var sheatingDimensionsTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase("SheathingDimensionsTree_Tab1",
                    Localization.GetString("globalCaptionPartDimensions"),
                    "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\SheatingDimensions\\",
                    "SheathingDimensionsTree_Tab1")
                {
                    Data = partConfigurationVm.SheatingDimensionSettings
                };

            // The prefix carries a trailing space so that it forms separate words in the file
            // name. A floor frame gives "floor paneling dimensions.png", a roof frame "roof
            // paneling dimensions.png", and a wall frame or any other host gives "paneling
            // dimensions.png". Only one of the two checks can match, because the host type holds a
            // single value.
            string locationDescription = "";
            if (GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.FloorFrame)
                locationDescription = "floor ";
            if (GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.RoofFrame)
                locationDescription = "roof ";

            string sheathingDimensionsCaption = Localization.GetString("globalCaptionPartDimensions");
            // Becomes the node's tab list, and the order of items in it is the order the node
            // receives its tabs.
            var sheathingDimensionTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                sheatingDimensionsTabProvider
            };

            var sheathingDimensions = new TreeViewNodeProvider(sheathingDimensionsCaption,
                sheathingDimensionTabProviders, "SheatingDimensions");

            // With the steel tool the location prefix is ignored. Example: steel on a roof frame
            // gives the ImagesFloorMetal Tree folder plus "SheathingDimensionsTree.png". Wood on a
            // roof frame gives the ImagesFloorWood Tree folder plus "roof paneling
            // dimensions.png".
            sheathingDimensions.ImageResourceName = TreeImagesBasePathPartConf +
                                                    (GLOBAL_STATE.IsSteelTool()
                                                        ? "SheathingDimensionsTree.png"
                                                        : locationDescription +
                                                          "paneling dimensions.png");

            // The node and its tab share one settings object, so edits made through the tab are
            // what the node's Data exposes.
            sheathingDimensions.Data = partConfigurationVm.SheatingDimensionSettings;
            // The order of TreeNodes.Add calls fixes the order of nodes in the tree. The
            // VisibilityChanged handler below refers to nodes through captured locals, not by
            // index.
            TreeNodes.Add(sheathingDimensions);

            // The tab caption comes from FramingLocalizationUtils, while the node caption below
            // uses Localization with the same key. The two captions therefore come from different
            // lookups.
            var sheathingLayoutTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase("SheathingLayoutTabSingleLayer",
                    FramingLocalizationUtils.GetString("globalCaptionPartLayout"),
                    "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\SheathingLayout\\",
                    "Sheathing_LayoutTree_Tab1") {Data = partConfigurationVm.SheatingLayoutSettings};

            // The second tab on the layout node, bound to the split settings rather than to the
            // layout settings.
            var splitSettingsTabProvider = new SplitSettingsTabProvider();

            // Creates SplitS only when it is missing, so the split tab is never bound to an object
            // without split settings, and an existing value is kept. This writes into the
            // configuration itself. If SplitSettings itself is null, the access throws and
            // InitTabs logs the error, leaving only the dimensions node in the tree.
            if (partConfigurationVm.SplitSettings.SplitS == null)
                partConfigurationVm.SplitSettings.SplitS = new SplitSettings();
            splitSettingsTabProvider.Data = partConfigurationVm.SplitSettings;

            string sheathingLayoutCaption = Localization.GetString("globalCaptionPartLayout");
            var sheathingLayoutTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                sheathingLayoutTabProvider,
                splitSettingsTabProvider
            };

            // Holds two tabs, the layout tab and then the split settings tab.
            var layoutNode = new TreeViewNodeProvider(sheathingLayoutCaption, sheathingLayoutTabProviders,
                "SheathingLayout");

            layoutNode.ImageResourceName = TreeImagesBasePathPartConf +
                                           (GLOBAL_STATE.IsSteelTool()
                                               ? "SheathingLayoutTree.png"
                                               : locationDescription + "paneling layout.png");

            // The node is bound to the layout settings, the same object as its first tab. The
            // split tab carries its own Data.
            layoutNode.Data = partConfigurationVm.SheatingLayoutSettings;
            TreeNodes.Add(layoutNode);

            // DivisionProfile
            var divisionProfileTabProvider =
                new GenericMouseMoveChangeImageTabProviderBase("DivisionProfileSingleLayerTab",
                    FramingLocalizationUtils.GetString("globalCaptionPartLayout"),
                    "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\SheathingLayout\\",
                    "Sheathing_LayoutTree_Tab1") {Data = partConfigurationVm.SheatingLayoutSettings};

            // The division profile tab reuses the layout tab's identifiers, caption key and image
            // folder, and binds the same SheatingLayoutSettings. The layout node and this node
            // therefore edit one object. The node caption and the non-steel tree image are what
            // set them apart.
            string divisionProfileCaption = Localization.GetString("globalCaptionDivisionProfile");
            var divisionProfileTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                divisionProfileTabProvider
            };

            var divisionProfileNode = new TreeViewNodeProvider(divisionProfileCaption, divisionProfileTabProviders,
                "DivisionProfile");

            // In steel mode this node shows the same "SheathingLayoutTree.png" as the layout node.
            // Only wood mode has its own "paneling division profile.png".
            divisionProfileNode.ImageResourceName = TreeImagesBasePathPartConf +
                                                    (GLOBAL_STATE.IsSteelTool()
                                                        ? "SheathingLayoutTree.png"
                                                        : locationDescription + "paneling division profile.png");
            divisionProfileNode.Data = partConfigurationVm.SheatingLayoutSettings;
            TreeNodes.Add(divisionProfileNode);

            // SheatingMark
            var markSheatingTabProviderInner =
                new GenericMouseMoveChangeImageTabProviderBase("SheatingMarkTabSingleLayer",
                    FramingLocalizationUtils.GetString("globalCaptionSheathingMark"),
                    "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\Mark\\",
                    "Sheathing_MarkTree_Tab1") {Data = partConfigurationVm.SheatingMarkSettings};

            string markCaption = Localization.GetString("globalCaptionSheathingMark");
            var markTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                markSheatingTabProviderInner
            };

            // Binds the mark settings for both tab and node. In steel mode it also falls back to
            // the layout tree image.
            var markNode = new TreeViewNodeProvider(markCaption, markTabProviders, "SheathingMark");
            markNode.ImageResourceName = TreeImagesBasePathPartConf +
                                         (GLOBAL_STATE.IsSteelTool()
                                             ? "SheathingLayoutTree.png"
                                             : locationDescription + "paneling mark settings.png");
            markNode.Data = partConfigurationVm.SheatingMarkSettings;
            TreeNodes.Add(markNode);

            //AdditionalOpeningOffsets
            var additionalOpeningInner =
                new GenericMouseMoveChangeImageTabProviderBase("AdditionalOpeningOffsetTabTabSingleLayer",
                    FramingLocalizationUtils.GetString("globalCaptionOpening"),
                    "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\Opening\\",
                    "Sheathing_OpeningTree_Tab1") {Data = partConfigurationVm.OpeningsSettings};

            string openingCaption = Localization.GetString("globalCaptionOpening");
            var openingTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                additionalOpeningInner
            };

            // The opening node and its single tab share OpeningsSettings.
            var additionalOpeningOffsets = new TreeViewNodeProvider(openingCaption, openingTabProviders, "Opening");

            additionalOpeningOffsets.ImageResourceName = TreeImagesBasePathPartConf +
                                                         (GLOBAL_STATE.IsSteelTool()
                                                             ? "OpeningTree.png"
                                                             : locationDescription + "paneling opening.png");
            additionalOpeningOffsets.Data = partConfigurationVm.OpeningsSettings;
            TreeNodes.Add(additionalOpeningOffsets);

            // L connection
            var lOuterCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Localization.GetString("globalCaptionOuterCorner"),
                "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\",
                "LConnectionTree_Tab1") {Data = partConfigurationVm.LConnectionSettings.OuterCorner};

            // Both corner tabs pass the same first identifier and differ only in caption, image
            // folder, last identifier and bound corner settings.
            var lInnerCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Localization.GetString("globalCaptionInnerInnerCorner"),
                "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\",
                "LConnectionTree_Tab2") {Data = partConfigurationVm.LConnectionSettings.InnerCorner};

            // The inner corner tab is listed first even though the outer corner tab was built
            // first, and the node receives tabs in collection order.
            var lCornerTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                lInnerCornerTab,
                lOuterCornerTab
            };

            string lCornerCaption = Localization.GetString("globalCaptionLConnection");
            // The node starts hidden when isVisibleTreeOrTab is false. The key
            // "LOutterCornerInner" is also passed by the V connection node below.
            var lConnectionNode = new TreeViewNodeProvider(lCornerCaption, lCornerTabs, "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathPartConf +
                                    (GLOBAL_STATE.IsSteelTool()
                                        ? "LConnectionTree.png"
                                        : locationDescription + "paneling L connection.png"),
                Data = partConfigurationVm.LConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };

            TreeNodes.Add(lConnectionNode);

            // V connection
            var vOuterCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Localization.GetString("globalCaptionOuterCorner"),
                "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\",
                "LConnectionTree_Tab1") {Data = partConfigurationVm.VConnectionSettings.OuterCorner};

            // The V tabs reuse the L tabs' identifiers "LConnectionTree_Tab1" and
            // "LConnectionTree_Tab2", but point to V image folders and bind the V corner settings.
            var vInnerCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Localization.GetString("globalCaptionInnerInnerCorner"),
                "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\",
                "LConnectionTree_Tab2") {Data = partConfigurationVm.VConnectionSettings.InnerCorner};

            var vCornerTabs = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                vInnerCornerTab,
                vOuterCornerTab
            };

            string vCornerCaption = Localization.GetString("globalCaptionVConnectionTree");
            // Same key and same gating by isVisibleTreeOrTab as the L node. Data is the whole V
            // settings object, while the tabs hold its two corner parts.
            var vConnectionNode = new TreeViewNodeProvider(vCornerCaption, vCornerTabs, "LOutterCornerInner")
            {
                ImageResourceName = TreeImagesBasePathPartConf +
                                    (GLOBAL_STATE.IsSteelTool()
                                        ? "VConnectionTree.png"
                                        : locationDescription + "paneling V connection.png"),
                Data = partConfigurationVm.VConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };

            TreeNodes.Add(vConnectionNode);

            // FreeEnd connection
            var freeStartEndInnerTab =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                    Localization.GetString("globalCaptionStartEndConnection"),
                    "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\",
                    "EndConnectionTree_Tab1")
                {
                    Data = partConfigurationVm.FreeEndConnectionSettings.StartEndConnectionSheatingSettings,
                    IsVisible = isVisibleTreeOrTab
                };

            var totallyFreeStartTab =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSingleSettingsTabSingleLayer",
                    FramingLocalizationUtils.GetString("globalCaptionFreeEndStart"),
                    "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\EndConnection\\Free-End-Outer-Inner\\",
                    "EndConnectionTree_Tab3")
                    {Data = partConfigurationVm.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings};

            var totallyFreeEndTab =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSingleSettingsTabSingleLayer",
                    Localization.GetString("globalCaptionFreeEndEnd"),
                    "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\EndConnection\\Free-End-End-Outer-Inner\\",
                    "EndConnectionTree_Tab4") {Data = partConfigurationVm.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings};

            string freeEndConnectionCaption = Localization.GetString("globalCaptionFreeEndConnection");
            var freeEndConnectionTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                freeStartEndInnerTab,
                totallyFreeStartTab,
                totallyFreeEndTab
            };

            // Unlike the L, V and T nodes, this node's IsVisible is not set here. Only the
            // VisibilityChanged handler changes it.
            var freeConnectionNode = new TreeViewNodeProvider(freeEndConnectionCaption, freeEndConnectionTabProviders,
                "FConnection");

            freeConnectionNode.ImageResourceName = TreeImagesBasePathPartConf +
                                                   (GLOBAL_STATE.IsSteelTool()
                                                       ? "EndConnectionTree.png"
                                                       : locationDescription + "paneling end connection.png");

            freeConnectionNode.Data = partConfigurationVm.FreeEndConnectionSettings;
            TreeNodes.Add(freeConnectionNode);

            // T-connection
            var tConnectionTab =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                    Localization.GetString("globalCaptionTConnection"),
                    "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\T\\",
                    "TConnectionTree_Tab1") {Data = partConfigurationVm.TConnectionSettings};

            string tConnectionCaption = Localization.GetString("globalCaptionTConnection");
            var tConnectionTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                tConnectionTab
            };

            // T connection has a single tab bound to the same TConnectionSettings object as the
            // node. Its visibility is gated like the L and V nodes.
            var tConnectionNode = new TreeViewNodeProvider(tConnectionCaption, tConnectionTabProviders, "TConnection");
            tConnectionNode.ImageResourceName = TreeImagesBasePathPartConf +
                                                (GLOBAL_STATE.IsSteelTool()
                                                    ? "TConnectionTree.png"
                                                    : locationDescription + "paneling T connection.png");

            tConnectionNode.Data = partConfigurationVm.TConnectionSettings;
            tConnectionNode.IsVisible = isVisibleTreeOrTab;

            TreeNodes.Add(tConnectionNode);

            // CNC Nailing
            var cncNaileTab = new CncNailingTab {DisplayName = Localization.GetString("globalCaptionPartCncNailing")};
            // This tab is the only one given DisplayName directly. Its caption key is the same one
            // the node uses.
            cncNaileTab.Data = partConfigurationVm.CncNailingSettings;

            string cncNailingCaption = Localization.GetString("globalCaptionPartCncNailing");
            var cncTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                cncNaileTab
            };

            // The tab edits CncNailingSettings, while the node's Data is set to
            // SheatingLayoutSettings and its tree image reuses the layout images.
            var sheathingCncNailingNode = new TreeViewNodeProvider(cncNailingCaption, cncTabProviders,
                "SheathingCncNailing");

            sheathingCncNailingNode.ImageResourceName = TreeImagesBasePathPartConf +
                                                        (GLOBAL_STATE.IsSteelTool()
                                                            ? "SheathingLayoutTree.png"
                                                            : locationDescription + "paneling layout.png");
            sheathingCncNailingNode.Data = partConfigurationVm.SheatingLayoutSettings;
            // Shown only when OPEN_ALL_TREE is true, whatever the host type. The VisibilityChanged
            // handler never touches this node, so it keeps this value for the life of the window.
            sheathingCncNailingNode.IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE;

            TreeNodes.Add(sheathingCncNailingNode);

            // Runs after the last Add, so every node, including the CNC node, gets its vertical
            // list items set.
            TreeNodes.ForEachExt(x => x.SetVerticalListViewItems());

            // The lambda captures the local nodes and tabs and the isVisibleTreeOrTab value fixed
            // at construction. For the L, V and T nodes and the start/end tab, that value acts as
            // a permanent veto. Example: on a floor frame with OPEN_ALL_TREE false,
            // IsLConnectionVisible true still leaves the L node hidden. The other nodes and tabs
            // follow the settings directly.
            partConfigurationVm.VisibilityChanged += (_, args) =>
            {
                var visibilitySettings = args.VisibilitySettings;

                sheathingDimensions.IsVisible = visibilitySettings.IsSheathingDimensionsVisible;
                layoutNode.IsVisible = visibilitySettings.IsSheathingLayoutVisible;
                divisionProfileNode.IsVisible = visibilitySettings.IsDivisionProfileVisible;
                markNode.IsVisible = visibilitySettings.IsMarkSettingsVisible;
                additionalOpeningOffsets.IsVisible = visibilitySettings.IsOpeningVisible;

                // Both conditions must hold. If the node is hidden, its corner tabs are set from
                // their own flags but sit under a hidden node.
                lConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsLConnectionVisible;
                lOuterCornerTab.IsVisible = visibilitySettings.IsLConnectionOuterCornerVisible;
                lInnerCornerTab.IsVisible = visibilitySettings.IsLConnectionInnerCornerVisible;

                vConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsVConnectionVisible;
                vOuterCornerTab.IsVisible = visibilitySettings.IsVConnectionOuterCornerVisible;
                vInnerCornerTab.IsVisible = visibilitySettings.IsVConnectionInnerCornerVisible;

                tConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsTConnectionVisible;

                freeConnectionNode.IsVisible = visibilitySettings.IsEndConnectionVisible;
                // The only tab in the part tree gated by isVisibleTreeOrTab. The free start and
                // free end tabs depend only on their own flags.
                freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsStartEndConnectionVisible;
                totallyFreeStartTab.IsVisible = visibilitySettings.IsFreeStartConnectionVisible;
                totallyFreeEndTab.IsVisible = visibilitySettings.IsFreeEndConnectionVisible;
            };
        }

        /// <summary>
        /// Builds the same ten node kinds as the part builder, in the same order. Here most
        /// sections are split into an inner and an outer sheathing tab, dedicated tab provider
        /// types are used, and node images come from the sheathing folder. The handler at the end
        /// combines each tab's own flag with the inner or outer sheathing flag.
        /// </summary>
        private void InitTabsSheathingConfiguration(SheathingConfigurationVM sheathingConfigVm, bool isVisibleTreeOrTab)
        {
            // prepare all
            sheathingConfigVm.SheatingDimensionSettings.InitDisplayAttributes(false);
            // L passes false and V passes true, while the remaining sections use their default
            // initialisation. All of them run before any tab is bound.
            sheathingConfigVm.LConnectionSettings.InitDisplayAttributes(false);
            sheathingConfigVm.VConnectionSettings.InitDisplayAttributes(true);
            sheathingConfigVm.TConnectionSettings.InitDisplayAttributes();
            sheathingConfigVm.FreeEndConnectionSettings.InitDisplayAttributes();
            sheathingConfigVm.SheatingLayoutSettings.InitDisplayAttributes();
            sheathingConfigVm.SheatingMarkSettings.InitDisplayAttributes();
            sheathingConfigVm.AdditionalOpeningOffsets.InitDisplayAttributes();

            // Gives the same prefix rule as the part builder. Example: a floor frame with wood
            // gives "floor sheathing dimensions.png", and a wall frame gives "sheathing
            // dimensions.png".
            string locationDescription = "";
            if (GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.FloorFrame)
                locationDescription = "floor ";
            if (GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.RoofFrame)
                locationDescription = "roof ";

            // SheathingDimensions
            var sheathingTabProvider = new SheatingDimensionsTabProvider();
            // The dimensions tab and node share one settings object. Unlike the part tree, the
            // handler below toggles this tab together with its node.
            sheathingTabProvider.Data = sheathingConfigVm.SheatingDimensionSettings;

            string sheathingDimensionCaption = Localization.GetString("globalCaptionSheatingDimensions");
            var sheathingDimensionTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                sheathingTabProvider
            };

            var sheathingDimensionsNode = new TreeViewNodeProvider(sheathingDimensionCaption,
                sheathingDimensionTabProviders, "SheatingDimensions");

            sheathingDimensionsNode.ImageResourceName = TreeImagesBasePathSheathingConf +
                                                        (GLOBAL_STATE.IsSteelTool()
                                                            ? "SheathingDimensionsTree.png"
                                                            : locationDescription + "sheathing dimensions.png");
            sheathingDimensionsNode.Data = sheathingConfigVm.SheatingDimensionSettings;
            TreeNodes.Add(sheathingDimensionsNode);

            //Layout
            var tabProviderLayoutInner = new SheatingLayoutInnerTabProvider();
            // The layout tabs and the division profile tabs bind the same InnerSheathing and
            // OuterSheathing objects. A change in either node therefore shows up in the other.
            tabProviderLayoutInner.Data = sheathingConfigVm.SheatingLayoutSettings.InnerSheathing;

            var tabProviderLayoutOuter = new SheatingLayoutOuterTabProvider();
            tabProviderLayoutOuter.Data = sheathingConfigVm.SheatingLayoutSettings.OuterSheathing;

            var tabProviderDivisionProfileInner = new DivisionProfileInnerTabProvider();
            tabProviderDivisionProfileInner.Data = sheathingConfigVm.SheatingLayoutSettings.InnerSheathing;

            var tabProviderDivisionProfileOuter = new DivisionProfileOuterTabProvider();
            tabProviderDivisionProfileOuter.Data = sheathingConfigVm.SheatingLayoutSettings.OuterSheathing;

            string layoutCaption = Localization.GetString("globalCaptionSheathingLayout");
            var layoutTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                tabProviderLayoutInner,
                tabProviderLayoutOuter
            };

            // The layout node lists the inner tab before the outer one. The division profile node
            // below follows the same order.
            var layoutNode = new TreeViewNodeProvider(layoutCaption, layoutTabProviders, "SheathingLayout");
            layoutNode.ImageResourceName = TreeImagesBasePathSheathingConf +
                                           (GLOBAL_STATE.IsSteelTool()
                                               ? "SheathingLayoutTree.png"
                                               : locationDescription + "sheathing layout.png");
            layoutNode.Data = sheathingConfigVm.SheatingLayoutSettings;
            TreeNodes.Add(layoutNode);

            string divisionProfileCaption = Localization.GetString("globalCaptionDivisionProfile");
            var divisionProfileTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                tabProviderDivisionProfileInner,
                tabProviderDivisionProfileOuter
            };

            var divisionProfileNode = new TreeViewNodeProvider(divisionProfileCaption, divisionProfileTabProviders,
                "DivisionProfile");
            // In steel mode this node shares "SheathingLayoutTree.png" with the layout node.
            divisionProfileNode.ImageResourceName = TreeImagesBasePathSheathingConf +
                                                    (GLOBAL_STATE.IsSteelTool()
                                                        ? "SheathingLayoutTree.png"
                                                        : locationDescription + "sheathing division profile.png");
            divisionProfileNode.Data = sheathingConfigVm.SheatingLayoutSettings;
            TreeNodes.Add(divisionProfileNode);

            // SheatingMark
            var tabProviderMarkInner = new SheatingMarkInnerTabProvider();
            // Inner and outer mark tabs bind the two halves of the mark settings, and the node
            // holds the whole object.
            tabProviderMarkInner.Data = sheathingConfigVm.SheatingMarkSettings.InnerSheathing;

            var tabProviderMarkOuter = new SheatingMarkOuterTabProvider();
            tabProviderMarkOuter.Data = sheathingConfigVm.SheatingMarkSettings.OuterSheathing;

            string markCaption = Localization.GetString("globalCaptionSheathingMark");
            var markTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                tabProviderMarkInner,
                tabProviderMarkOuter
            };

            var markNode = new TreeViewNodeProvider(markCaption, markTabProviders, "SheathingMark");
            markNode.ImageResourceName = TreeImagesBasePathSheathingConf +
                                         (GLOBAL_STATE.IsSteelTool()
                                             ? "SheathingLayoutTree.png"
                                             : locationDescription + "sheathing mark settings.png");
            markNode.Data = sheathingConfigVm.SheatingMarkSettings;
            TreeNodes.Add(markNode);

            var tabProviderOffsetInner = new AdditionalOpeningOffsetInnerTabProvider();
            // Opening offsets follow the same inner/outer split, with the node bound to the parent
            // AdditionalOpeningOffsets object.
            tabProviderOffsetInner.Data = sheathingConfigVm.AdditionalOpeningOffsets.InnerSheathing;

            var tabProviderOffsetOuter = new AdditionalOpeningOffsetOutterTabProvider();
            tabProviderOffsetOuter.Data = sheathingConfigVm.AdditionalOpeningOffsets.OuterSheathing;

            string openingCaption = Localization.GetString("globalCaptionOpening");
            var openingTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                tabProviderOffsetInner,
                tabProviderOffsetOuter
            };

            var additionalOpeningOffsets = new TreeViewNodeProvider(openingCaption, openingTabProviders, "Opening");

            additionalOpeningOffsets.ImageResourceName = TreeImagesBasePathSheathingConf +
                                                         (GLOBAL_STATE.IsSteelTool()
                                                             ? "OpeningTree.png"
                                                             : locationDescription + "sheathing opening.png");
            additionalOpeningOffsets.Data = sheathingConfigVm.AdditionalOpeningOffsets;
            TreeNodes.Add(additionalOpeningOffsets);

            // L connection
            var lOuterCornerInnerTab = new LOutterCornerInnerTabProvider();
            // Four L tabs, one for each combination of corner (outer or inner) and sheathing side
            // (inner or outer), each bound to its own settings object.
            lOuterCornerInnerTab.Data = sheathingConfigVm.LConnectionSettings.OuterCornerInnerSheatingSettings;

            var lOuterCornerOuterTab = new LOuterCornerOuterTabProvider();
            lOuterCornerOuterTab.Data = sheathingConfigVm.LConnectionSettings.OuterCornerOuterSheatingSettings;

            var lInnerCornerOuterTab = new LInnerCornerOuterTabProvider();
            lInnerCornerOuterTab.Data = sheathingConfigVm.LConnectionSettings.InnerCornerOuterSheatingSettings;

            var lInnerCornerInnerTab = new LInnerCornerInnerTabProvider();
            lInnerCornerInnerTab.Data = sheathingConfigVm.LConnectionSettings.InnerCornerInnerSheatingSettings;

            string lConnectionCaption = Localization.GetString("globalCaptionLConnection");
            // Tabs are grouped by sheathing side, inner sheathing first and then outer, which is
            // not the order they were created in.
            var lConnectionTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                lOuterCornerInnerTab,
                lInnerCornerInnerTab,
                lOuterCornerOuterTab,
                lInnerCornerOuterTab
            };

            // Uses the same key as the V node below. Starts hidden when isVisibleTreeOrTab is
            // false.
            var lConnectionNode = new TreeViewNodeProvider(lConnectionCaption, lConnectionTabProviders,
                "LOutterCornerInner");

            lConnectionNode.ImageResourceName = TreeImagesBasePathSheathingConf +
                                                (GLOBAL_STATE.IsSteelTool()
                                                    ? "LConnectionTree.png"
                                                    : locationDescription + "sheathing L connection.png");
            lConnectionNode.Data = sheathingConfigVm.LConnectionSettings;
            lConnectionNode.IsVisible = isVisibleTreeOrTab;
            TreeNodes.Add(lConnectionNode);

            // V connection
            var vOuterCornerInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Localization.GetString("globalCaptionOuterInnerSheating"),
                "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\",
                "LConnectionTree_Tab1") {Data = sheathingConfigVm.VConnectionSettings.OuterCornerInnerSheatingSettings};

            var vOuterCornerOuterTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Localization.GetString("globalCaptionOuterOutterSheating"),
                "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\",
                "LConnectionTree_Tab3") {Data = sheathingConfigVm.VConnectionSettings.OuterCornerOuterSheatingSettings};

            var vInnerCornerOuterTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Localization.GetString("globalCaptionInnerOuterSheating"),
                "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\",
                "LConnectionTree_Tab4") {Data = sheathingConfigVm.VConnectionSettings.InnerCornerOuterSheatingSettings};

            var vInnerCornerInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Localization.GetString("globalCaptionInnerInnerSheating"),
                "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\",
                "LConnectionTree_Tab2") {Data = sheathingConfigVm.VConnectionSettings.InnerCornerInnerSheatingSettings};


            string vConnectionCaption = Localization.GetString("globalCaptionVConnectionTree");
            // This ordering follows the last identifiers Tab1 to Tab4, which matches the
            // inner-first grouping of the L tabs.
            var vConnectionTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                vOuterCornerInnerTab,
                vInnerCornerInnerTab,
                vOuterCornerOuterTab,
                vInnerCornerOuterTab
            };

            // Same key as the L node and the same isVisibleTreeOrTab gating. Data is the whole V
            // settings object.
            var vConnectionNode = new TreeViewNodeProvider(vConnectionCaption, vConnectionTabProviders,
                "LOutterCornerInner");
            vConnectionNode.ImageResourceName = TreeImagesBasePathSheathingConf +
                                                (GLOBAL_STATE.IsSteelTool()
                                                    ? "VConnectionTree.png"
                                                    : locationDescription + "sheathing V connection.png");
            vConnectionNode.Data = sheathingConfigVm.VConnectionSettings;
            vConnectionNode.IsVisible = isVisibleTreeOrTab;
            TreeNodes.Add(vConnectionNode);

            // FreeEnd connection
            var freeStartEndInnerTab = new FreeStartEndInner();
            // The inner and outer start/end tabs both start hidden when isVisibleTreeOrTab is
            // false. The handler keeps that veto.
            freeStartEndInnerTab.Data = sheathingConfigVm.FreeEndConnectionSettings.StartEndConnectionInnerSheatingSettings;
            freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab;

            var freeStartEndOuterTab = new FreeStartEndOuter();
            freeStartEndOuterTab.Data =
                sheathingConfigVm.FreeEndConnectionSettings.StartEndConnectionOuterSheatingSettings;
            freeStartEndOuterTab.IsVisible = isVisibleTreeOrTab;

            // The free start and free end tabs have no inner/outer split and no construction-time
            // gating. Only their own flags affect them later.
            var totallyFreeStartTabProvider = new FreeEndStartTabProvider();
            totallyFreeStartTabProvider.Data = sheathingConfigVm.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings;

            var totallyFreeEndTabProvider = new FreeEndEndTabProvider();
            totallyFreeEndTabProvider.Data = sheathingConfigVm.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings;

            string freeEndConnectionCaption = Localization.GetString("globalCaptionFreeEndConnection");
            var freeEndConnectionTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                freeStartEndInnerTab,
                freeStartEndOuterTab,
                totallyFreeStartTabProvider,
                totallyFreeEndTabProvider
            };

            // Holds four tabs: the inner and outer start/end tabs, then free start and free end.
            // IsVisible is not set at construction.
            var freeConnectionNode = new TreeViewNodeProvider(freeEndConnectionCaption, freeEndConnectionTabProviders,
                "FConnection");
            freeConnectionNode.ImageResourceName = TreeImagesBasePathSheathingConf +
                                                   (GLOBAL_STATE.IsSteelTool()
                                                       ? "EndConnectionTree.png"
                                                       : locationDescription + "sheathing end connection.png");
            freeConnectionNode.Data = sheathingConfigVm.FreeEndConnectionSettings;
            TreeNodes.Add(freeConnectionNode);

            // T-connection
            var tConnectionTab = new ConnectionTabProvider();
            // The tab binds the Settings member of the T connection settings, while the node below
            // binds the parent object.
            tConnectionTab.Data = sheathingConfigVm.TConnectionSettings.Settings;

            string tConnectionCaption = Localization.GetString("globalCaptionTConnection");
            var tConnectionTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                tConnectionTab
            };

            var tConnectionNode = new TreeViewNodeProvider(tConnectionCaption, tConnectionTabProviders, "TConnection");
            tConnectionNode.ImageResourceName = TreeImagesBasePathSheathingConf +
                                                (GLOBAL_STATE.IsSteelTool()
                                                    ? "TConnectionTree.png"
                                                    : locationDescription + "sheathing T connection.png");
            tConnectionNode.Data = sheathingConfigVm.TConnectionSettings;
            tConnectionNode.IsVisible = isVisibleTreeOrTab;
            TreeNodes.Add(tConnectionNode);

            // CNC Nailing
            var sheathingCncNailinTab = new CncNailingTab();
            // Unlike the part builder, no DisplayName is set on this tab. The node caption uses
            // its own key, "globalCaptionSheathingCncNailing".
            sheathingCncNailinTab.Data = sheathingConfigVm.CncNailingSettings;

            var sheathingCncTabProviders = new ObservableCollectionEx<ITreeViewTabProvider>
            {
                sheathingCncNailinTab
            };

            string sheathignCncNailingCaption = Localization.GetString("globalCaptionSheathingCncNailing");
            var sheathingCncNailingNode = new TreeViewNodeProvider(sheathignCncNailingCaption, sheathingCncTabProviders,
                "SheathingCncNailing");

            sheathingCncNailingNode.ImageResourceName = TreeImagesBasePathSheathingConf +
                                                        (GLOBAL_STATE.IsSteelTool()
                                                            ? "SheathingLayoutTree.png"
                                                            : locationDescription + "sheathing layout.png");

            // As in the part tree, the node's Data is the layout settings, while its tab edits
            // CncNailingSettings.
            sheathingCncNailingNode.Data = sheathingConfigVm.SheatingLayoutSettings;
            // Visible only with OPEN_ALL_TREE, and never changed by the handler below.
            sheathingCncNailingNode.IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE;

            TreeNodes.Add(sheathingCncNailingNode);
            // Called after the last node is added, so every node receives the vertical list setup.
            TreeNodes.ForEachExt(x => x.SetVerticalListViewItems());

            // Each tab with an inner or outer variant is shown only when its section flag and its
            // sheathing side flag are both true. Example: inner hidden, outer visible and the L
            // outer corner visible leave only the outer-corner outer L tab visible among the four
            // L tabs. The L, V and T nodes and the start/end tabs also keep the isVisibleTreeOrTab
            // veto.
            sheathingConfigVm.VisibilityChanged += (_, args) =>
            {
                var visibilitySettings = args.VisibilitySettings;

                // sheathing dimensions
                sheathingTabProvider.IsVisible = visibilitySettings.IsSheathingDimensionsVisible;
                sheathingDimensionsNode.IsVisible = visibilitySettings.IsSheathingDimensionsVisible;

                // sheathing layout
                layoutNode.IsVisible = visibilitySettings.IsSheathingLayoutVisible;
                tabProviderLayoutInner.IsVisible = visibilitySettings.IsInnerSheathingVisible;
                tabProviderLayoutOuter.IsVisible = visibilitySettings.IsOuterSheathingVisible;

                // sheathing division profile
                divisionProfileNode.IsVisible = visibilitySettings.IsDivisionProfileVisible;
                tabProviderDivisionProfileInner.IsVisible = visibilitySettings.IsInnerSheathingVisible;
                tabProviderDivisionProfileOuter.IsVisible = visibilitySettings.IsOuterSheathingVisible;

                // mark
                markNode.IsVisible = visibilitySettings.IsMarkSettingsVisible;
                tabProviderMarkInner.IsVisible = visibilitySettings.IsInnerSheathingVisible;
                tabProviderMarkOuter.IsVisible = visibilitySettings.IsOuterSheathingVisible;

                // opening
                additionalOpeningOffsets.IsVisible = visibilitySettings.IsOpeningVisible;
                tabProviderOffsetInner.IsVisible = visibilitySettings.IsInnerSheathingVisible;
                tabProviderOffsetOuter.IsVisible = visibilitySettings.IsOuterSheathingVisible;

                // lConnection
                lConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsLConnectionVisible;
                lOuterCornerInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible &&
                                                 visibilitySettings.IsLConnectionOuterCornerVisible;
                lInnerCornerInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible &&
                                                 visibilitySettings.IsLConnectionInnerCornerVisible;
                lOuterCornerOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible &&
                                                 visibilitySettings.IsLConnectionOuterCornerVisible;
                lInnerCornerOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible &&
                                                 visibilitySettings.IsLConnectionInnerCornerVisible;

                // vConnection
                vConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsVConnectionVisible;
                vOuterCornerInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible &&
                                                 visibilitySettings.IsVConnectionOuterCornerVisible;
                vInnerCornerInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible &&
                                                 visibilitySettings.IsVConnectionInnerCornerVisible;
                vOuterCornerOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible &&
                                                 visibilitySettings.IsVConnectionOuterCornerVisible;
                vInnerCornerOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible &&
                                                visibilitySettings.IsVConnectionInnerCornerVisible;

                // freeConnection
                freeConnectionNode.IsVisible = visibilitySettings.IsEndConnectionVisible;
                // A three-way condition: tree gating, start/end visibility and the matching
                // sheathing side. If any of them is false the tab is hidden.
                freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsStartEndConnectionVisible && visibilitySettings.IsInnerSheathingVisible;
                freeStartEndOuterTab.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsStartEndConnectionVisible && visibilitySettings.IsOuterSheathingVisible;
                totallyFreeStartTabProvider.IsVisible = visibilitySettings.IsFreeStartConnectionVisible;
                totallyFreeEndTabProvider.IsVisible = visibilitySettings.IsFreeEndConnectionVisible;

                //tConnection
                tConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsTConnectionVisible;
            };
        }

        /// <summary>
        /// Refresh handler for every tab of every node, used both for PropertyChanged and for the
        /// initial call from InitTabs. Each tab's type is searched by reflection for a public
        /// method named RefreshTabImages, and the configuration is passed to it as the single
        /// argument. Tabs without that method are skipped. Any failure inside one tab is swallowed
        /// so that the remaining tabs still refresh, and the outer catch covers errors raised while
        /// iterating the collections themselves.
        /// </summary>
        private void SettingsChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Walks the live TreeNodes collection. If the collection changes during the loop,
                // enumeration throws, and the outer catch ends that refresh early.
                foreach (var treeNode in TreeNodes)
                {
                    foreach (var tabProvider in treeNode.TabsProvider)
                    {
                        try
                        {
                            // GetMethod(string) finds a public method by name only. If a tab type
                            // has overloads with that name, it throws AmbiguousMatchException,
                            // which the inner catch absorbs, so that tab is never refreshed.
                            var displayMethodRefreshInfo = tabProvider.GetType().GetMethod("RefreshTabImages");
                            if (displayMethodRefreshInfo != null)
                            {
                                // The check does not depend on the loop, so for any other
                                // configuration type, including null, the loops run but nothing is
                                // invoked.
                                if (EffectiveConfigurationVm is PartConfigurationVM ||
                                    EffectiveConfigurationVm is SheathingConfigurationVM)
                                {
                                    // The configuration is passed as the only argument. A method
                                    // with a different parameter count throws
                                    // TargetParameterCountException, and one with an incompatible
                                    // parameter type throws ArgumentException. Both are caught by
                                    // the inner catch without any log entry.
                                    displayMethodRefreshInfo.Invoke(tabProvider, new object[]{EffectiveConfigurationVm});
                                }
                            }
                        }
                        catch { /* ignored*/ }
                    }
                }
            }
            catch { /* ignored*/ }
        }
    }
}
