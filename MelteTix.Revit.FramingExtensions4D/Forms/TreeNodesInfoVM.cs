/*
 * Describes a framing settings tree: for each tab node it holds a caption, an icon pack URI, a
 * preview image name and a visibility flag, all varied by host (wall, floor, roof) and by
 * configuration type. Field initializers and the parameterless constructor lay down wall defaults.
 * The static factories then layer overrides on them, and siding, vertical siding and batten each
 * start from the previous factory's result, so the last assignment to a property decides it. The
 * SetTo overloads copy a finished description onto another instance or onto the live tab
 * collection, matching tabs by TAG string, and SetTabNames relabels the providers inside those
 * tabs. Global state is read at construction and when tabs are updated, so results depend on when
 * these run.
 */
using Autodesk.Revit.DB.Structure;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.BaseFrame;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using MelteTix.Revit.FramingExtensions4D.Classes.Mark;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;
using MelteTix.Revit.FramingExtensions4D.Forms.RP;
using MelteTix.Wpf.Extensions.ObservableCollections;
using System;
using System.Linq;
using FrameHostType = MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType;

namespace MelteTix.Revit.FramingExtensions4D.Forms
{
	/// <summary>
	/// Holds one node description per settings tab. Nodes reach live tabs only through the TAG
	/// strings in SetTo and SetTabNames, never through property names, so changing a tag string
	/// there breaks the match silently because every lookup failure is swallowed.
	/// </summary>
	public class TreeNodesInfoVM
	{
		/// <summary>
		/// Backing field of Ct. It selects the preview-name prefix in GetPreviewImage and is passed
		/// to StudTypeUtilities.GetEnumName when tabs are renamed.
		/// </summary>
		private ConfigurationType ct;

		/// <summary>
		/// Host kind. GetPreviewImage consults it only for the Wood configuration, where any host
		/// other than WallFrame, roof included, gets the "Floor" prefix.
		/// </summary>
		public FrameHostType Ft
		{
			get
			{
				return _ft;
			}
			set
			{
				_ft = value;
			}
		}

		public ConfigurationType Ct
		{
			get
			{
				return ct;
			}
			set
			{
				ct = value;
			}
		}

		/// <summary>
		/// Each node setter replaces the whole node. That is how SetTo(TreeNodesInfoVM) installs
		/// another instance's nodes, and whatever node was here before is no longer held by this
		/// tree.
		/// </summary>
		public TreeNodeInfoVM CommonSettings
		{
			get
			{
				return _commonSettings;
			}
			set
			{
				_commonSettings = value;
			}
		}

		public TreeNodeInfoVM WallFraming
		{
			get
			{
				return _wallFraming;
			}
			set
			{
				_wallFraming = value;
			}
		}

		public TreeNodeInfoVM WindowFraming
		{
			get
			{
				return _windowFraming;
			}
			set
			{
				_windowFraming = value;
			}
		}

		public TreeNodeInfoVM DoorFraming
		{
			get
			{
				return _doorFraming;
			}
			set
			{
				_doorFraming = value;
			}
		}

		public TreeNodeInfoVM OpeningFraming
		{
			get
			{
				return _openingFraming;
			}
			set
			{
				_openingFraming = value;
			}
		}

		public TreeNodeInfoVM LConnection
		{
			get
			{
				return _lConnection;
			}
			set
			{
				_lConnection = value;
			}
		}

		public TreeNodeInfoVM TConnection
		{
			get
			{
				return _tConnection;
			}
			set
			{
				_tConnection = value;
			}
		}

		public TreeNodeInfoVM FConnection
		{
			get
			{
				return _fConnection;
			}
			set
			{
				_fConnection = value;
			}
		}

		public TreeNodeInfoVM VConnection
		{
			get
			{
				return _vConnection;
			}
			set
			{
				_vConnection = value;
			}
		}

		public TreeNodeInfoVM Ridge
		{
			get
			{
				return _ridge;
			}
			set
			{
				_ridge = value;
			}
		}

		public TreeNodeInfoVM Nogging
		{
			get
			{
				return _nogging;
			}
			set
			{
				_nogging = value;
			}
		}

		public TreeNodeInfoVM Nogging2
		{
			get
			{
				return _nogging2;
			}
			set
			{
				_nogging2 = value;
			}
		}

		public TreeNodeInfoVM VerticalNogging
		{
			get
			{
				return _verticalNogging;
			}
			set
			{
				_verticalNogging = value;
			}
		}

		public TreeNodeInfoVM CutOpenings
		{
			get
			{
				return _cutOpenings;
			}
			set
			{
				_cutOpenings = value;
			}
		}

		public TreeNodeInfoVM HorAdditionalElements
		{
			get
			{
				return _horAdditionalElements;
			}
			set
			{
				_horAdditionalElements = value;
			}
		}

		public TreeNodeInfoVM VertHolesElements
		{
			get
			{
				return _vertHolesElements;
			}
			set
			{
				_vertHolesElements = value;
			}
		}

		public TreeNodeInfoVM DetailsOnStud
		{
			get
			{
				return _detailsOnStud;
			}
			set
			{
				_detailsOnStud = value;
			}
		}

		public TreeNodeInfoVM DetailsOnHorElements
		{
			get
			{
				return _detailsOnHorElements;
			}
			set
			{
				_detailsOnHorElements = value;
			}
		}

		public TreeNodeInfoVM VerAdditionalElements
		{
			get
			{
				return _verAdditionalElements;
			}
			set
			{
				_verAdditionalElements = value;
			}
		}

		public TreeNodeInfoVM Brace
		{
			get
			{
				return _brace;
			}
			set
			{
				_brace = value;
			}
		}

		/// <summary>
		/// Runs this() first, so the field defaults and the global-state captions exist before the
		/// host-specific work. Floor and roof hosts then adopt every node, and Ct and Ft, from a
		/// freshly built GetFloorInfo or GetRoofInfo tree, so those hosts leave with Ct Wood. Wall
		/// hosts keep the defaults and Ct keeps its default value.
		/// </summary>
		public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
		{
			Ft = ft;
			// The inner test only picks out RoofFrame. FloorFrame and every other non-wall value
			// take the floor tree.
			if (ft != FrameHostType.WallFrame)
			{
				if (ft == FrameHostType.RoofFrame)
				{
					GetRoofInfo().SetTo(this);
				}
				else
				{
					GetFloorInfo().SetTo(this);
				}
			}
			// Steel gives both nogging nodes the bridging icon and the "Nogging" tag. This runs
			// after SetTo, so on floors and roofs it acts on the nodes just taken from the floor
			// or roof tree, not on the discarded defaults.
			if (mt == StructuralMaterialType.Steel)
			{
				_nogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
				_nogging.TAG = "Nogging";
				_nogging.PreviewResourceImage = "Bridging";
				_nogging2.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
				_nogging2.TAG = "Nogging";
			}
			// This line sits outside the steel branch, so Nogging2's preview name is "Bridging"
			// whatever mt is. On floors and roofs it replaces the "Floor" or "Roof" prefixed name
			// GetFloorInfo or GetRoofInfo gave it.
			_nogging2.PreviewResourceImage = "Bridging";
			// Floors and roofs take the nogging icons from a folder named after the enum value,
			// replacing any steel bridging icon set above. For example, FloorFrame yields
			// Tree\FloorFrame\Noging.png for Nogging and Tree\FloorFrame\ContinuousNoging.png for
			// Nogging2, while the steel TAG stays.
			if (ft != FrameHostType.WallFrame)
			{
				string hostFolder = ft.ToString();
				_nogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\Noging.png";
				_nogging2.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\ContinuousNoging.png";
			}
		}

		/// <summary>
		/// Defaults to FloorFrame, so a tree built with the parameterless constructor reports a
		/// floor host until Ft is assigned. The Ft constructor and each factory assign it.
		/// </summary>
		private FrameHostType _ft = FrameHostType.FloorFrame;

		/// <summary>
		/// Field initializers run for each new instance before any constructor body, so every tree
		/// gets its own default nodes. Each one gets a caption, the pack URI of its tree icon and
		/// two further strings passed to TreeNodeInfoVM. The captions are resolved through
		/// FramingLocalizationUtils at that moment.
		/// </summary>
		private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");

		/// <summary>
		/// The parameterless constructor always overwrites this literal English caption, and those
		/// of the four connection nodes, with text built from the global state or localized
		/// captions.
		/// </summary>
		private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");

		private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "OpeningFrame");

		private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");

		private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");

		private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM("L Connection", "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");

		private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM("T Connection", "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");

		private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");

		private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");

		private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");

		/// <summary>
		/// Both nogging nodes start with the same generic icon. The Ft constructor and most
		/// factories replace one or both, depending on host and configuration.
		/// </summary>
		private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");

		private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");

		/// <summary>
		/// VerticalNogging and the service-hole, additional-element and details nodes share the
		/// same third constructor string as the nogging nodes. Their fourth strings differ.
		/// </summary>
		private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");

		private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");

		private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");

		private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");

		/// <summary>
		/// DetailsOnStud starts with the vertical-holes icon and the same fourth string as
		/// DetailsOnHorElements. The floor and roof factories give it the horizontal-details icon
		/// from their own folders.
		/// </summary>
		private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");

		private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");

		private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");

		private TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing"), "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");

		/// <summary>
		/// Reads GLOBAL_STATE on each construction, so a tree reflects the host and roof state of
		/// the moment it is built and keeps that caption afterwards. For a wall, the framing
		/// caption is the host string, a space and the localized "globalCaptionFraming" text.
		/// </summary>
		public TreeNodesInfoVM()
		{
			_wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming");
			// When GLOBAL_STATE reports a roof, a dedicated localized caption replaces the
			// composed one entirely, whatever Ft is later set to.
			if (GLOBAL_STATE.IsRoof())
			{
				_wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");
			}
			// These go through the properties rather than the fields. It makes no difference here,
			// because nothing has replaced the nodes yet.
			LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");
			TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");
			VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");
			FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");
		}

		/// <summary>
		/// Builds a wood floor tree. All icons come from Tree\FloorFrame, window framing and ridge
		/// are shown, door framing and the L, T and V connections are hidden, and most preview
		/// names gain a "Floor" prefix. The instance is new on every call, so the prefix is applied
		/// exactly once. The prefix lines would stack the prefix if run twice on the same tree.
		/// </summary>
		public static TreeNodesInfoVM GetFloorInfo()
		{
			// The object initializer runs after the parameterless constructor, so the wall-framing
			// caption computed there from GLOBAL_STATE is not affected by this Ft value.
			TreeNodesInfoVM treeNodesInfoVM = new TreeNodesInfoVM
			{
				Ft = FrameHostType.FloorFrame,
				Ct = ConfigurationType.Wood
			};
			treeNodesInfoVM.CommonSettings.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
			treeNodesInfoVM.WallFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
			treeNodesInfoVM.WindowFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
			treeNodesInfoVM.DoorFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
			treeNodesInfoVM.OpeningFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
			treeNodesInfoVM.LConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
			treeNodesInfoVM.TConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
			treeNodesInfoVM.FConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
			treeNodesInfoVM.VConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
			treeNodesInfoVM.Ridge.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
			treeNodesInfoVM.Nogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
			treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
			// On floors, vertical nogging reuses the continuous-nogging icon rather than its
			// default secondary-nogging one.
			treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
			treeNodesInfoVM.Brace.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
			treeNodesInfoVM.HorAdditionalElements.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
			treeNodesInfoVM.VerAdditionalElements.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
			treeNodesInfoVM.CutOpenings.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
			treeNodesInfoVM.DetailsOnHorElements.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
			// DetailsOnStud and DetailsOnHorElements show the same horizontal-details icon on
			// floors.
			treeNodesInfoVM.DetailsOnStud.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
			treeNodesInfoVM.VertHolesElements.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";
			// CommonSettings gets a fixed, complete preview name and is not touched by the prefix
			// lines below.
			treeNodesInfoVM.CommonSettings.PreviewResourceImage = "FloorWallFrame";
			// Captions for the details and service-hole rows switch to the floor variants of their
			// localization keys. VerAdditionalElements is given the same key its field initializer
			// used.
			treeNodesInfoVM.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
			treeNodesInfoVM.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
			treeNodesInfoVM.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
			treeNodesInfoVM.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
			treeNodesInfoVM.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");
			treeNodesInfoVM.WindowFraming.IsVisible = true;
			treeNodesInfoVM.DoorFraming.IsVisible = false;
			treeNodesInfoVM.Ridge.IsVisible = true;
			treeNodesInfoVM.LConnection.IsVisible = false;
			treeNodesInfoVM.TConnection.IsVisible = false;
			treeNodesInfoVM.VConnection.IsVisible = false;
			treeNodesInfoVM.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");
			string prefix = "Floor";
			// Each line prepends the prefix to the current name. For example, a preview name
			// "OpeningFrame" becomes "FloorOpeningFrame". CommonSettings, Brace and the rows not
			// listed keep the names they already had.
			treeNodesInfoVM.WallFraming.PreviewResourceImage = prefix + treeNodesInfoVM.WallFraming.PreviewResourceImage;
			treeNodesInfoVM.WindowFraming.PreviewResourceImage = prefix + treeNodesInfoVM.WindowFraming.PreviewResourceImage;
			treeNodesInfoVM.DoorFraming.PreviewResourceImage = prefix + treeNodesInfoVM.DoorFraming.PreviewResourceImage;
			treeNodesInfoVM.OpeningFraming.PreviewResourceImage = prefix + treeNodesInfoVM.OpeningFraming.PreviewResourceImage;
			treeNodesInfoVM.LConnection.PreviewResourceImage = prefix + treeNodesInfoVM.LConnection.PreviewResourceImage;
			treeNodesInfoVM.TConnection.PreviewResourceImage = prefix + treeNodesInfoVM.TConnection.PreviewResourceImage;
			treeNodesInfoVM.FConnection.PreviewResourceImage = prefix + treeNodesInfoVM.FConnection.PreviewResourceImage;
			treeNodesInfoVM.VConnection.PreviewResourceImage = prefix + treeNodesInfoVM.VConnection.PreviewResourceImage;
			treeNodesInfoVM.Ridge.PreviewResourceImage = prefix + treeNodesInfoVM.Ridge.PreviewResourceImage;
			treeNodesInfoVM.Nogging.PreviewResourceImage = prefix + treeNodesInfoVM.Nogging.PreviewResourceImage;
			treeNodesInfoVM.Nogging2.PreviewResourceImage = prefix + treeNodesInfoVM.Nogging2.PreviewResourceImage;
			treeNodesInfoVM.VerticalNogging.PreviewResourceImage = prefix + treeNodesInfoVM.VerticalNogging.PreviewResourceImage;
			treeNodesInfoVM.Brace.PreviewResourceImage = treeNodesInfoVM.Brace.PreviewResourceImage;
			return treeNodesInfoVM;
		}

		/// <summary>
		/// Mirrors GetFloorInfo for roofs. Icons come from Tree\RoofFrame, the common preview is
		/// "RoofWallFrame" and the prefix is "Roof". Visibility and the caption keys are the same
		/// values the floor tree uses, including the floor-suffixed ridge and details keys.
		/// </summary>
		public static TreeNodesInfoVM GetRoofInfo()
		{
			TreeNodesInfoVM treeNodesInfoVM = new TreeNodesInfoVM
			{
				Ft = FrameHostType.RoofFrame,
				Ct = ConfigurationType.Wood
			};
			treeNodesInfoVM.CommonSettings.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
			treeNodesInfoVM.WallFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
			treeNodesInfoVM.WindowFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
			treeNodesInfoVM.DoorFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
			treeNodesInfoVM.OpeningFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
			treeNodesInfoVM.LConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
			treeNodesInfoVM.TConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
			treeNodesInfoVM.FConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
			treeNodesInfoVM.VConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
			treeNodesInfoVM.Ridge.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
			treeNodesInfoVM.Nogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
			treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
			treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
			treeNodesInfoVM.Brace.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
			treeNodesInfoVM.HorAdditionalElements.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
			treeNodesInfoVM.VerAdditionalElements.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
			treeNodesInfoVM.CutOpenings.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
			treeNodesInfoVM.DetailsOnHorElements.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
			treeNodesInfoVM.DetailsOnStud.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
			treeNodesInfoVM.VertHolesElements.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";
			treeNodesInfoVM.CommonSettings.PreviewResourceImage = "RoofWallFrame";
			treeNodesInfoVM.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
			treeNodesInfoVM.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
			treeNodesInfoVM.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
			treeNodesInfoVM.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
			treeNodesInfoVM.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");
			treeNodesInfoVM.WindowFraming.IsVisible = true;
			treeNodesInfoVM.DoorFraming.IsVisible = false;
			treeNodesInfoVM.Ridge.IsVisible = true;
			treeNodesInfoVM.LConnection.IsVisible = false;
			treeNodesInfoVM.TConnection.IsVisible = false;
			treeNodesInfoVM.VConnection.IsVisible = false;
			treeNodesInfoVM.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");
			// For example, a preview name "OpeningFrame" becomes "RoofOpeningFrame". Because the
			// tree is fresh, the prefix is added once.
			string prefix = "Roof";
			treeNodesInfoVM.WallFraming.PreviewResourceImage = prefix + treeNodesInfoVM.WallFraming.PreviewResourceImage;
			treeNodesInfoVM.WindowFraming.PreviewResourceImage = prefix + treeNodesInfoVM.WindowFraming.PreviewResourceImage;
			treeNodesInfoVM.DoorFraming.PreviewResourceImage = prefix + treeNodesInfoVM.DoorFraming.PreviewResourceImage;
			treeNodesInfoVM.OpeningFraming.PreviewResourceImage = prefix + treeNodesInfoVM.OpeningFraming.PreviewResourceImage;
			treeNodesInfoVM.LConnection.PreviewResourceImage = prefix + treeNodesInfoVM.LConnection.PreviewResourceImage;
			treeNodesInfoVM.TConnection.PreviewResourceImage = prefix + treeNodesInfoVM.TConnection.PreviewResourceImage;
			treeNodesInfoVM.FConnection.PreviewResourceImage = prefix + treeNodesInfoVM.FConnection.PreviewResourceImage;
			treeNodesInfoVM.VConnection.PreviewResourceImage = prefix + treeNodesInfoVM.VConnection.PreviewResourceImage;
			treeNodesInfoVM.Ridge.PreviewResourceImage = prefix + treeNodesInfoVM.Ridge.PreviewResourceImage;
			treeNodesInfoVM.Nogging.PreviewResourceImage = prefix + treeNodesInfoVM.Nogging.PreviewResourceImage;
			treeNodesInfoVM.Nogging2.PreviewResourceImage = prefix + treeNodesInfoVM.Nogging2.PreviewResourceImage;
			treeNodesInfoVM.VerticalNogging.PreviewResourceImage = prefix + treeNodesInfoVM.VerticalNogging.PreviewResourceImage;
			treeNodesInfoVM.Brace.PreviewResourceImage = treeNodesInfoVM.Brace.PreviewResourceImage;
			return treeNodesInfoVM;
		}

		/// <summary>
		/// Builds the WoodLog tree. Icons come from Tree\Log, most previews are pinned to
		/// "LogOpeningFrame", brace, ridge, cut openings, details and vertical holes are hidden,
		/// and the four connections and both additional-element rows are shown. GetSidingInfo
		/// starts from this result.
		/// </summary>
		public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
		{
			// Passing WallFrame makes the constructor skip the floor and roof adoption, so the
			// wall defaults are the starting point and Ft ends as WallFrame.
			TreeNodesInfoVM treeNodesInfoVM = new TreeNodesInfoVM(FrameHostType.WallFrame)
			{
				Ct = ConfigurationType.WoodLog
			};
			treeNodesInfoVM.CommonSettings.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
			treeNodesInfoVM.CommonSettings.PreviewResourceImage = "LogWallFrame";
			treeNodesInfoVM.WallFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
			treeNodesInfoVM.WindowFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
			treeNodesInfoVM.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
			treeNodesInfoVM.DoorFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
			treeNodesInfoVM.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
			treeNodesInfoVM.OpeningFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
			treeNodesInfoVM.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
			treeNodesInfoVM.LConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
			treeNodesInfoVM.TConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
			treeNodesInfoVM.FConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
			treeNodesInfoVM.VConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
			treeNodesInfoVM.Ridge.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
			treeNodesInfoVM.Nogging.PreviewResourceImage = "LogOpeningFrame";
			treeNodesInfoVM.Nogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
			treeNodesInfoVM.Nogging2.PreviewResourceImage = "LogOpeningFrame";
			treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
			treeNodesInfoVM.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
			treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
			// Literal, unlocalized caption. GetSidingInfo and the factories built on it replace
			// it.
			treeNodesInfoVM.Nogging.DisplayName = "Wood Log";
			treeNodesInfoVM.Brace.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
			// Visibility is set explicitly for every row that differs from the defaults. The node
			// defaults themselves come from TreeNodeInfoVM, so rows not named here keep whatever
			// it sets.
			treeNodesInfoVM.Brace.IsVisible = false;
			treeNodesInfoVM.Ridge.IsVisible = false;
			treeNodesInfoVM.LConnection.IsVisible = true;
			treeNodesInfoVM.TConnection.IsVisible = true;
			treeNodesInfoVM.VConnection.IsVisible = true;
			treeNodesInfoVM.FConnection.IsVisible = true;
			treeNodesInfoVM.CutOpenings.IsVisible = false;
			treeNodesInfoVM.HorAdditionalElements.IsVisible = true;
			treeNodesInfoVM.DetailsOnStud.IsVisible = false;
			treeNodesInfoVM.VerAdditionalElements.IsVisible = true;
			treeNodesInfoVM.VertHolesElements.IsVisible = false;
			treeNodesInfoVM.DetailsOnHorElements.IsVisible = false;
			// This later write is the door preview the log tree ends with, replacing the
			// "LogOpeningFrame" assigned above.
			treeNodesInfoVM.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
			treeNodesInfoVM.LConnection.PreviewResourceImage = "LogOpeningFrame";
			treeNodesInfoVM.TConnection.PreviewResourceImage = "LogOpeningFrame";
			treeNodesInfoVM.FConnection.PreviewResourceImage = "LogOpeningFrame";
			treeNodesInfoVM.VConnection.PreviewResourceImage = "LogOpeningFrame";
			// Nogging2 ends with the generic Tree\Noging.png icon, not the Log folder icon
			// assigned earlier, because this write comes last.
			treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
			return treeNodesInfoVM;
		}

		/// <summary>
		/// Builds a wall-based tree whose Ct is the configuration passed in cf. Icons come from
		/// Tree\Nail, and both nogging rows share the same Nail icon. GetPreviewImage gives no
		/// prefix to configurations outside its switch, so such a tree resolves unprefixed preview
		/// names.
		/// </summary>
		public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
		{
			// Starting from WallFrame keeps the wall defaults and sets Ft to WallFrame.
			TreeNodesInfoVM treeNodesInfoVM = new TreeNodesInfoVM(FrameHostType.WallFrame)
			{
				Ct = cf
			};
			treeNodesInfoVM.CommonSettings.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
			treeNodesInfoVM.CommonSettings.PreviewResourceImage = "NailerWallFrame";
			treeNodesInfoVM.WallFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
			treeNodesInfoVM.WindowFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
			treeNodesInfoVM.DoorFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
			treeNodesInfoVM.OpeningFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
			treeNodesInfoVM.LConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
			treeNodesInfoVM.TConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
			treeNodesInfoVM.FConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
			treeNodesInfoVM.VConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
			treeNodesInfoVM.Ridge.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
			treeNodesInfoVM.Nogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
			treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
			treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
			treeNodesInfoVM.Brace.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
			treeNodesInfoVM.Brace.IsVisible = false;
			// Horizontal nogging is hidden in the concrete tool unless OPEN_ALL_TREE is set; see
			// IsConcreteVisible. The check is evaluated once, here.
			treeNodesInfoVM.Nogging.IsVisible = IsHorizontalNoggingVisible(treeNodesInfoVM.Ct);
			treeNodesInfoVM.Nogging2.IsVisible = true;
			treeNodesInfoVM.TConnection.IsVisible = false;
			treeNodesInfoVM.DetailsOnStud.IsVisible = false;
			treeNodesInfoVM.CutOpenings.IsVisible = false;
			treeNodesInfoVM.HorAdditionalElements.IsVisible = true;
			treeNodesInfoVM.VerAdditionalElements.IsVisible = true;
			treeNodesInfoVM.VertHolesElements.IsVisible = false;
			treeNodesInfoVM.DetailsOnHorElements.IsVisible = false;
			// This later write leaves TConnection visible in the nailer tree.
			treeNodesInfoVM.TConnection.IsVisible = true;
			return treeNodesInfoVM;
		}

		/// <summary>
		/// Starts from the siding tree, which is itself built on the log tree, and overrides it for
		/// vertical siding. Writes run in order, so the last one decides. VerticalNogging ends with
		/// VerticalSiding\VerticalNoging.png, and CommonSettings gets that same icon, replacing the
		/// floor or roof flooring icon GetSidingInfo may have set.
		/// </summary>
		public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
		{
			TreeNodesInfoVM treeNodesInfoVM = GetSidingInfo(ft);
			// Ct changes only after GetSidingInfo has finished, so from here on GetPreviewImage
			// resolves names with the "VerticalSiding" prefix.
			treeNodesInfoVM.Ct = ConfigurationType.VerticalSiding;
			treeNodesInfoVM.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
			treeNodesInfoVM.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
			treeNodesInfoVM.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
			treeNodesInfoVM.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
			treeNodesInfoVM.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
			// Door framing gets its own cut-bottom-plate preview. The other opening and connection
			// rows share the vertical-siding opening preview, and V connection keeps what the
			// siding tree gave it.
			treeNodesInfoVM.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
			treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
			treeNodesInfoVM.Nogging.PreviewResourceImage = "LogOpeningFrame";
			treeNodesInfoVM.Nogging2.PreviewResourceImage = "LogOpeningFrame";
			treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
			treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
			treeNodesInfoVM.CommonSettings.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
			return treeNodesInfoVM;
		}

		/// <summary>
		/// Turns the log tree into a Siding tree. Wall hosts keep log-style previews with
		/// vertical-siding icons. Floor and roof hosts get flooring icons from a
		/// "&lt;Floor|Roof&gt;_Flooring" folder and transverse and longitudinal flooring captions.
		/// The block after the branch runs for both and is the final word on cut openings, ridge,
		/// additional elements, brace, details and vertical holes.
		/// </summary>
		public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
		{
			TreeNodesInfoVM treeNodesInfoVM = GetLogInfo(ft);
			// Setting Siding keeps the "Log" preview prefix in GetPreviewImage, because WoodLog
			// and Siding share it.
			treeNodesInfoVM.Ct = ConfigurationType.Siding;
			treeNodesInfoVM.CommonSettings.PreviewResourceImage = "SidingWallFrame";
			treeNodesInfoVM.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
			treeNodesInfoVM.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding");
			// Any host other than WallFrame counts as flooring. Only RoofFrame switches the folder
			// to Roof, so FloorFrame and any other value use Floor.
			if (ft != FrameHostType.WallFrame)
			{
				string folderPrefix = "Floor";
				if (ft == FrameHostType.RoofFrame)
				{
					folderPrefix = "Roof";
				}
				// For RoofFrame this gives Tree\Roof_Flooring\Common_Settings.png, and for
				// FloorFrame Tree\Floor_Flooring\Common_Settings.png.
				treeNodesInfoVM.CommonSettings.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\Common_Settings.png";
				treeNodesInfoVM.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
				treeNodesInfoVM.WallFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\Wall_Framing.png";
				treeNodesInfoVM.WindowFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\Window_Framing.png";
				treeNodesInfoVM.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
				treeNodesInfoVM.DoorFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\Door_Framing.png";
				treeNodesInfoVM.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
				treeNodesInfoVM.OpeningFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\Opening_Framing.png";
				treeNodesInfoVM.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
				treeNodesInfoVM.LConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\L_Connections.png";
				treeNodesInfoVM.TConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\T_Connections.png";
				treeNodesInfoVM.FConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\Free_End_Connection.png";
				treeNodesInfoVM.VConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\V_Connections.png";
				treeNodesInfoVM.Ridge.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\Ridge.png";
				treeNodesInfoVM.Nogging.PreviewResourceImage = "LogOpeningFrame";
				// Both nogging rows reuse the flooring folder's Common_Settings icon.
				treeNodesInfoVM.Nogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\Common_Settings.png";
				treeNodesInfoVM.Nogging2.PreviewResourceImage = "LogOpeningFrame";
				treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\Common_Settings.png";
				treeNodesInfoVM.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
				treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\FLFlooring.png";
				// Literal, unlocalized caption. GetBattenInfo keeps it, because it only rewrites
				// Nogging2's caption for walls.
				treeNodesInfoVM.Nogging2.DisplayName = "Flooring";
				treeNodesInfoVM.Brace.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Flooring\\Bracing.png";
				treeNodesInfoVM.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
				treeNodesInfoVM.WallFraming.IsVisible = true;
				treeNodesInfoVM.WindowFraming.IsVisible = true;
				treeNodesInfoVM.DoorFraming.IsVisible = false;
				treeNodesInfoVM.LConnection.IsVisible = false;
				treeNodesInfoVM.FConnection.IsVisible = true;
				// Ridge, brace and horizontal nogging visibility all follow IsConcreteVisible at
				// the moment this runs. The shared tail below recomputes ridge in the same way.
				treeNodesInfoVM.Ridge.IsVisible = IsRidgeVisible(treeNodesInfoVM.Ct);
				treeNodesInfoVM.VConnection.IsVisible = false;
				treeNodesInfoVM.TConnection.IsVisible = false;
				treeNodesInfoVM.Nogging2.IsVisible = true;
				treeNodesInfoVM.Brace.IsVisible = false;
				treeNodesInfoVM.VerticalNogging.IsVisible = true;
				treeNodesInfoVM.Nogging.IsVisible = IsHorizontalNoggingVisible(treeNodesInfoVM.Ct);
				// The flooring captions replace the siding captions set before the branch.
				// VerticalNogging's caption is replaced again if GetBattenInfo builds on this
				// tree.
				treeNodesInfoVM.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring");
				treeNodesInfoVM.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring");
				// These three icons come from the plain frame folder, for example
				// FloorFrame\AddVer.png or RoofFrame\CutOpenings.png, not from the flooring
				// folder.
				treeNodesInfoVM.VerAdditionalElements.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "Frame\\AddVer.png";
				treeNodesInfoVM.HorAdditionalElements.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "Frame\\AddHor.png";
				treeNodesInfoVM.CutOpenings.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "Frame\\CutOpenings.png";
			}
			else
			{
				// On walls the vertical row uses the vertical-siding opening preview. Its icon is
				// written twice, and VerticalSiding\VerticalNoging.png, the later write, is the
				// one kept.
				treeNodesInfoVM.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
				treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
				treeNodesInfoVM.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
				treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
				treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
				treeNodesInfoVM.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
				treeNodesInfoVM.LConnection.PreviewResourceImage = "LogOpeningFrame";
				treeNodesInfoVM.TConnection.PreviewResourceImage = "LogOpeningFrame";
				treeNodesInfoVM.FConnection.PreviewResourceImage = "LogOpeningFrame";
				treeNodesInfoVM.VConnection.PreviewResourceImage = "LogOpeningFrame";
				// The log tree already showed these connections. Setting them again keeps the
				// siding wall tree independent of that.
				treeNodesInfoVM.LConnection.IsVisible = true;
				treeNodesInfoVM.FConnection.IsVisible = true;
				treeNodesInfoVM.Ridge.IsVisible = IsRidgeVisible(treeNodesInfoVM.Ct);
				treeNodesInfoVM.TConnection.IsVisible = true;
			}
			// Shared tail for both branches. It runs last, so brace visibility here replaces the
			// false set for floors and roofs, and cut openings become visible although the log
			// tree hid them.
			treeNodesInfoVM.CutOpenings.IsVisible = true;
			treeNodesInfoVM.Ridge.IsVisible = IsRidgeVisible(treeNodesInfoVM.Ct);
			treeNodesInfoVM.HorAdditionalElements.IsVisible = true;
			treeNodesInfoVM.VerAdditionalElements.IsVisible = true;
			treeNodesInfoVM.Brace.IsVisible = IsBraceVisible(treeNodesInfoVM.Ct);
			treeNodesInfoVM.DetailsOnStud.IsVisible = false;
			treeNodesInfoVM.VertHolesElements.IsVisible = false;
			treeNodesInfoVM.DetailsOnHorElements.IsVisible = false;
			return treeNodesInfoVM;
		}

		/// <summary>
		/// Ridge visibility follows IsConcreteVisible, so it is read from global settings at the
		/// moment a factory runs.
		/// </summary>
		private static bool IsRidgeVisible(ConfigurationType ct)
		{
			return IsConcreteVisible();
		}

		/// <summary>
		/// Brace visibility follows IsConcreteVisible in the same way.
		/// </summary>
		private static bool IsBraceVisible(ConfigurationType ct)
		{
			return IsConcreteVisible();
		}

		/// <summary>
		/// Horizontal nogging visibility follows IsConcreteVisible in the same way.
		/// </summary>
		private static bool IsHorizontalNoggingVisible(ConfigurationType ct)
		{
			return IsConcreteVisible();
		}

		/// <summary>
		/// True when the concrete tool is not active, and always true when OPEN_ALL_TREE is set.
		/// With the tool off the result is true. With it on and OPEN_ALL_TREE false it is false,
		/// and with both on it is true.
		/// </summary>
		public static bool IsConcreteVisible()
		{
			return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
		}

		/// <summary>
		/// Builds the Batting tree on top of the siding tree, so it inherits the siding tail's
		/// visibility for cut openings, additional elements, brace and details. Most previews
		/// become "BattenOpeningFrame". Floors and roofs then take icons from a
		/// "&lt;Floor|Roof&gt;_Batten" folder, and walls get horizontal-nailer captions and icons.
		/// </summary>
		public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
		{
			TreeNodesInfoVM treeNodesInfoVM = GetSidingInfo(ft);
			// With Ct Batting, GetPreviewImage uses the "Batten" prefix.
			treeNodesInfoVM.Ct = ConfigurationType.Batting;
			treeNodesInfoVM.CommonSettings.PreviewResourceImage = "SidingWallFrame";
			// Literal caption. Each of the two branches below overwrites it, with "Batten" or with
			// the localized horizontal-nailer caption.
			treeNodesInfoVM.Nogging.DisplayName = "Horizontal Siding";
			treeNodesInfoVM.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
			treeNodesInfoVM.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
			treeNodesInfoVM.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
			treeNodesInfoVM.Nogging.PreviewResourceImage = "BattenOpeningFrame";
			treeNodesInfoVM.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
			treeNodesInfoVM.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
			treeNodesInfoVM.LConnection.PreviewResourceImage = "BattenOpeningFrame";
			treeNodesInfoVM.TConnection.PreviewResourceImage = "BattenOpeningFrame";
			treeNodesInfoVM.FConnection.PreviewResourceImage = "BattenOpeningFrame";
			treeNodesInfoVM.VConnection.PreviewResourceImage = "BattenOpeningFrame";
			// Any host other than WallFrame. Only RoofFrame selects the Roof folder.
			if (ft != FrameHostType.WallFrame)
			{
				string folderPrefix = "Floor";
				if (ft == FrameHostType.RoofFrame)
				{
					folderPrefix = "Roof";
				}
				// For FloorFrame this gives Tree\Floor_Batten\Common_Settings.png.
				treeNodesInfoVM.CommonSettings.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Batten\\Common_Settings.png";
				treeNodesInfoVM.WallFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Batten\\Wall_Framing.png";
				treeNodesInfoVM.WindowFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Batten\\Window_Framing.png";
				treeNodesInfoVM.DoorFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Batten\\Door_Framing.png";
				treeNodesInfoVM.OpeningFraming.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Batten\\Opening_Framing.png";
				treeNodesInfoVM.LConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Batten\\L_Connections.png";
				treeNodesInfoVM.TConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Batten\\T_Connections.png";
				treeNodesInfoVM.FConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Batten\\Free_End_Connection.png";
				treeNodesInfoVM.VConnection.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Batten\\V_Connections.png";
				treeNodesInfoVM.Ridge.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Batten\\Ridge.png";
				treeNodesInfoVM.Nogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Batten\\Noging.png";
				treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Batten\\Noging.png";
				// The vertical row takes the continuous-nogging icon from the plain frame folder,
				// for example RoofFrame\ContinuousNoging.png, not from the batten folder.
				treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "Frame\\ContinuousNoging.png";
				treeNodesInfoVM.Brace.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folderPrefix + "_Batten\\Bracing.png";
				treeNodesInfoVM.CommonSettings.PreviewResourceImage = "BattenWallFrame";
				treeNodesInfoVM.Nogging.DisplayName = "Batten";
				// The three connection previews switch to the free-end batten picture. V
				// connection keeps "BattenOpeningFrame".
				treeNodesInfoVM.LConnection.PreviewResourceImage = "BattenFreeEnd";
				treeNodesInfoVM.TConnection.PreviewResourceImage = "BattenFreeEnd";
				treeNodesInfoVM.FConnection.PreviewResourceImage = "BattenFreeEnd";
				treeNodesInfoVM.WallFraming.IsVisible = true;
				treeNodesInfoVM.LConnection.IsVisible = false;
				treeNodesInfoVM.FConnection.IsVisible = true;
				treeNodesInfoVM.Ridge.IsVisible = IsRidgeVisible(treeNodesInfoVM.Ct);
				treeNodesInfoVM.TConnection.IsVisible = false;
				// Floors and roofs hide the second nogging row that GetSidingInfo had shown, and
				// keep the vertical row.
				treeNodesInfoVM.Nogging2.IsVisible = false;
				treeNodesInfoVM.VerticalNogging.IsVisible = true;
			}
			else
			{
				// On walls the vertical row uses the log secondary-nogging icon instead of the
				// siding one.
				treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
				treeNodesInfoVM.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
				treeNodesInfoVM.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2");
				// Nogging is written twice, and the HorizontalNailer icon, the later write, is the
				// one kept. CommonSettings shows the same icon.
				treeNodesInfoVM.Nogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
				treeNodesInfoVM.Nogging.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
				treeNodesInfoVM.CommonSettings.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
				treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/MelteTix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
				treeNodesInfoVM.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
				treeNodesInfoVM.LConnection.IsVisible = true;
				treeNodesInfoVM.FConnection.IsVisible = true;
				treeNodesInfoVM.Ridge.IsVisible = IsRidgeVisible(treeNodesInfoVM.Ct);
			}
			// Runs after either branch and replaces the vertical-siding or longitudinal-flooring
			// caption given by GetSidingInfo.
			treeNodesInfoVM.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");
			return treeNodesInfoVM;
		}

		/// <summary>
		/// Copies Ct, Ft and all twenty node properties from this tree onto TreeInfo, replacing the
		/// target's own nodes. A null target is ignored. The Ft constructor uses this to adopt a
		/// whole floor or roof tree.
		/// </summary>
		public void SetTo(TreeNodesInfoVM TreeInfo)
		{
			if (TreeInfo != null)
			{
				TreeInfo.Ct = Ct;
				TreeInfo.Ft = Ft;
				TreeInfo.CommonSettings = CommonSettings;
				TreeInfo.WallFraming = WallFraming;
				TreeInfo.WindowFraming = WindowFraming;
				TreeInfo.DoorFraming = DoorFraming;
				TreeInfo.OpeningFraming = OpeningFraming;
				TreeInfo.LConnection = LConnection;
				TreeInfo.TConnection = TConnection;
				TreeInfo.FConnection = FConnection;
				TreeInfo.VConnection = VConnection;
				TreeInfo.Ridge = Ridge;
				TreeInfo.Nogging = Nogging;
				TreeInfo.Nogging2 = Nogging2;
				TreeInfo.VerticalNogging = VerticalNogging;
				TreeInfo.Brace = Brace;
				TreeInfo.CutOpenings = CutOpenings;
				TreeInfo.HorAdditionalElements = HorAdditionalElements;
				TreeInfo.VerAdditionalElements = VerAdditionalElements;
				TreeInfo.VertHolesElements = VertHolesElements;
				TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
				TreeInfo.DetailsOnStud = DetailsOnStud;
			}
		}

		/// <summary>
		/// Pushes captions, icons and visibility into the live tab list, pairing each node with the
		/// first tab carrying a given TAG. Each lookup has its own try, so one failure does not
		/// stop the rest. A missing tab yields null, which the per-node overload skips. A null list
		/// makes every lookup throw, and each throw is swallowed, so nothing changes.
		/// </summary>
		internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
		{
			try
			{
				try
				{
					// Only the first tab with the tag is updated. A second tab with the same TAG
					// keeps its old caption, icon and visibility.
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "CommonSettings"), CommonSettings);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "WallFraming"), WallFraming);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "WindowFraming"), WindowFraming);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "DoorFraming"), DoorFraming);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "OpeningFraming"), OpeningFraming);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "LConnection"), LConnection);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "TConnection"), TConnection);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "FConnection"), FConnection);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "VConnection"), VConnection);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "Ridge"), Ridge);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "Nogging"), Nogging);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "Nogging2"), Nogging2);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "VerticalNogging"), VerticalNogging);
				}
				catch
				{
				}
				// Tabs tagged "Bridging" and "Bridging2" take the same data as Nogging and
				// Nogging2, so whichever of each pair the tab list contains gets labelled.
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "Bridging"), Nogging);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "Bridging2"), Nogging2);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "CutOpenings"), CutOpenings);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "Brace"), Brace);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
				}
				catch
				{
				}
				try
				{
					// The tab tag is "VerHoleElements", spelled differently from the property
					// name.
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "VerHoleElements"), VertHolesElements);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
				}
				catch
				{
				}
				try
				{
					SetTo(TreeTabs.FirstOrDefault((NameIRuleParameterProviderExtended x) => x.TAG == "DetailsOnStud"), DetailsOnStud);
				}
				catch
				{
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Copies the caption and the icon path onto the tab. Visibility is copied only when
		/// OPEN_ALL_TREE is off, so with it on every tab keeps its current visibility. A null tab
		/// is skipped, and exceptions from the setters are swallowed.
		/// </summary>
		private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
		{
			try
			{
				if (realNode != null)
				{
					realNode.Name = nodeInfo.DisplayName;
					realNode.ImageResourceName = nodeInfo.ResourceImage;
					if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
					{
						realNode.IsVisible = nodeInfo.IsVisible;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Maps a tab tag and stud type to a preview resource name. The prefix comes from Ct:
		/// VerticalSiding gives "VerticalSiding", WoodLog and Siding give "Log", Batting gives
		/// "Batten", and Wood gives "Floor" for any non-wall host and nothing for walls. Other
		/// configurations get no prefix.
		/// </summary>
		public string GetPreviewImage(string tag, StudType studType)
		{
			string prefix = "";
			switch (Ct)
			{
			case ConfigurationType.VerticalSiding:
				prefix = "VerticalSiding";
				break;
			case ConfigurationType.WoodLog:
			case ConfigurationType.Siding:
				prefix = "Log";
				break;
			case ConfigurationType.Batting:
				prefix = "Batten";
				break;
			case ConfigurationType.Wood:
				if (Ft != FrameHostType.WallFrame)
				{
					prefix = "Floor";
				}
				break;
			}
			try
			{
				switch (tag)
				{
				// Openings and windows share the window picture set. For example, Ct Wood, Ft
				// FloorFrame, tag "WindowFraming" and KingStud give
				// "FloorWindowFraming_King_Studs".
				case "OpeningFraming":
				case "WindowFraming":
					switch (studType)
					{
					// Top-support headers share the header picture.
					case StudType.HeaderStud:
					case StudType.TopSupportHeaderStud:
						return prefix + "WindowFraming_Header";
					case StudType.KingStud:
						return prefix + "WindowFraming_King_Studs";
					case StudType.SillStud:
						return prefix + "WindowFraming_Sill";
					case StudType.TrimmerStud:
						return prefix + "WindowFraming_Trimmer_Studs";
					case StudType.TopTrimmerStud:
						return prefix + "WindowFraming_Top_Trimmer_Studs";
					case StudType.BottomCripleStud:
						return prefix + "WindowFraming_Bottom_Cripple_Studs";
					case StudType.TopCrippleStud:
						return prefix + "WindowFraming_Top_Cripple_Studs";
					case StudType.BottomTrimmerStud:
						return prefix + "WindowFraming_Bottom_Trimmer_Studs";
					// Unlisted stud types fall back to the window node's own preview name, which
					// is used as is, with no prefix added.
					default:
						return WindowFraming.PreviewResourceImage;
					}
				case "DoorFraming":
					switch (studType)
					{
					case StudType.HeaderStud:
					case StudType.TopSupportHeaderStud:
						return prefix + "DoorFraming_Header";
					case StudType.KingStud:
						return prefix + "DoorFraming_King_Studs";
					// Door sills reuse the window sill picture with the same prefix.
					case StudType.SillStud:
						return prefix + "WindowFraming_Sill";
					case StudType.TrimmerStud:
						return prefix + "DoorFraming_Trimmer_Studs";
					case StudType.TopTrimmerStud:
						return prefix + "DoorFraming_Top_Trimmer_Studs";
					case StudType.TopCrippleStud:
						return prefix + "DoorFraming_Top_Cripple_Studs";
					// Unlisted door stud types return the door node's own preview name unchanged.
					// In the log and siding wall trees that is "LogWallFraming_Bottom_Plate_Cut".
					default:
						return DoorFraming.PreviewResourceImage;
					}
				}
				// Every other tag is resolved from the stud type. Only BottomStud and NoggingStud
				// also read the tag.
				switch (studType)
				{
				case StudType.TopStud:
					return prefix + "WallFraming_Top_Plate";
				case StudType.BottomStud:
					// For example, BottomStud with tag "Bottom_Plate_Cut" and Ct Batting gives
					// "BattenWallFraming_Bottom_Plate_Cut". Any other tag gives the plain
					// bottom-plate name with the prefix.
					return tag switch
					{
						"Bottom_Plate_Cut" => prefix + "WallFraming_Bottom_Plate_Cut", 
						"Bottom_Plate__Not_Cut" => prefix + "WallFraming_Bottom_Plate__Not_Cut", 
						_ => prefix + "WallFraming_Bottom_Plate", 
					};
				case StudType.NoggingStud:
					// The tag itself is the name. For example, the "Log" prefix with tag "Nogging"
					// gives "LogNogging", and a Wood wall gives just "Nogging".
					return prefix + tag;
				case StudType.VerticalStud:
					return prefix + "WallFraming_Vertical_Stud";
				default:
					// For example, a Wood wall gives "OpeningFrame" and the Log prefix gives
					// "LogOpeningFrame".
					return prefix + "OpeningFrame";
				}
			}
			catch
			{
			}
			// Reached only when the switch above throws, because each of its paths returns.
			return OpeningFraming.PreviewResourceImage;
		}

		/// <summary>
		/// Relabels the rule-parameter providers inside each tab from their stud type, then those
		/// nested in double-tab opening providers. A null list returns at once. A failure in one
		/// tab's top-level pass stops that tab only, and a failure in a nested pass stops only that
		/// provider's nested renaming.
		/// </summary>
		public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
		{
			try
			{
				if (treeTabs == null)
				{
					return;
				}
				foreach (NameIRuleParameterProviderExtended tab in treeTabs)
				{
					try
					{
						// Null tabs, tabs without providers, and the details, vertical-holes,
						// additional-details and horizontal-additional-element tabs keep their
						// providers' names untouched.
						if (tab == null || tab.RuleParamProvider == null || tab.TAG == "DetailsOnHorElements" || tab.TAG == "VerHoleElements" || tab.TAG == "DetailsOnStud" || tab.TAG == "AdditionalDetails" || tab.TAG == "HorAdditionalElements")
						{
							continue;
						}
						foreach (IRuleParameterExtendedProvider provider in tab.RuleParamProvider)
						{
							// CustomDisplayName providers keep their name and are not searched for
							// nested providers either, because the loop moves on before the nested
							// pass.
							if (provider.TAG == "CustomDisplayName")
							{
								continue;
							}
							// CustomHeaderSill, JoinedOpeningBottomTrimmer and
							// JoinedTrimmerCustomType keep their DisplayName but still fall
							// through to the nested pass below.
							if (provider.TAG != "CustomHeaderSill" && provider.TAG != "JoinedOpeningBottomTrimmer" && provider.TAG != "JoinedTrimmerCustomType")
							{
								// GroupName is the fallback caption when no stud-type name is
								// available; see GetTabName.
								string tabName = GetTabName(Ct, provider.TAG, provider.GroupName, provider.StudsType, mt);
								NoggingInfoVM noggingInfoVM;
								// A NoggingInfoVM gets the string GetRomanNumberFromIndexSkipFirst
								// returns for its Index appended, a NoggingBlockVm gets its
								// GetIndexString() appended, and any other provider takes the bare
								// name.
								if ((noggingInfoVM = provider as NoggingInfoVM) == null)
								{
									NoggingBlockVm noggingBlockVm;
									if ((noggingBlockVm = provider as NoggingBlockVm) != null)
									{
										provider.DisplayName = tabName + noggingBlockVm.GetIndexString();
									}
									else
									{
										provider.DisplayName = tabName;
									}
								}
								else
								{
									provider.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfoVM.Index);
								}
							}
							// Only double-tab opening providers are searched for nested providers.
							// All others are finished at this point.
							if (!(provider is DoubleTabOpeningRuleParameterProviderBase))
							{
								continue;
							}
							// An exception in this block abandons the remaining nested providers
							// of this provider only. The outer loop continues with the tab's next
							// provider.
							try
							{
								foreach (RuleParameterExtended ruleParameter in (provider as DoubleTabOpeningRuleParameterProviderBase).RuleParameters)
								{
									// Only parameters whose value is a provider collection are
									// walked. Any other value, or null, is skipped.
									ObservableCollectionEx<IRuleParameterExtendedProvider> nestedProviders = ruleParameter.ValueObject as ObservableCollectionEx<IRuleParameterExtendedProvider>;
									if (nestedProviders == null)
									{
										continue;
									}
									foreach (IRuleParameterExtendedProvider nestedProvider in nestedProviders)
									{
										// The nested filter leaves out only CustomHeaderSill and
										// CustomDisplayName, so JoinedOpeningBottomTrimmer and
										// JoinedTrimmerCustomType providers are renamed at this
										// level. Null entries are skipped.
										if (nestedProvider != null && nestedProvider.TAG != "CustomHeaderSill" && nestedProvider.TAG != "CustomDisplayName")
										{
											string nestedTabName = GetTabName(Ct, nestedProvider.TAG, nestedProvider.GroupName, nestedProvider.StudsType, mt);
											NoggingInfoVM nestedNoggingInfoVM;
											if ((nestedNoggingInfoVM = nestedProvider as NoggingInfoVM) == null)
											{
												NoggingBlockVm nestedNoggingBlockVm;
												if ((nestedNoggingBlockVm = nestedProvider as NoggingBlockVm) != null)
												{
													nestedProvider.DisplayName = nestedTabName + nestedNoggingBlockVm.GetIndexString();
												}
												else
												{
													nestedProvider.DisplayName = nestedTabName;
												}
											}
											else
											{
												// Same suffix rules as the top level: a Roman-number
												// string from the nogging index, the block index
												// string, or nothing.
												nestedProvider.DisplayName = nestedTabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nestedNoggingInfoVM.Index);
											}
										}
									}
								}
							}
							catch
							{
							}
						}
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns the name StudTypeUtilities.GetEnumName gives for this stud type, configuration,
		/// material and tag. An INVALID stud type, a null or whitespace result, or an exception all
		/// give defaultValue, which callers pass as the provider's GroupName.
		/// </summary>
		private string GetTabName(ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
		{
			try
			{
				if (st != StudType.INVALID)
				{
					string enumName = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
					if (!string.IsNullOrWhiteSpace(enumName))
					{
						return enumName;
					}
				}
			}
			catch
			{
			}
			return defaultValue;
		}
	}
}
