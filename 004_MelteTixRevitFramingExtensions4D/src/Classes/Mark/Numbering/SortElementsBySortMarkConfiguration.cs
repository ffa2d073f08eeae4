using System.Collections.Generic;
using MelteTix.Common;
using MelteTix.Common.Model;
using MelteTix.Repository.Cashe.Services.Implementations;
using MelteTix.Repository.Repositories.Implementations;
using MelteTix.Revit.FramingDimensioning;
using MelteTix.Revit.FramingExtensions4D;
using MelteTix.Revit.FramingExtensions4D.Classes.CustomParameter;
using MelteTix.Revit.FramingExtensions4D.Classes.Library;
using MelteTix.Revit.FramingExtensions4D.Classes.Mark.Numbering;
using MelteTix.Revit.FramingExtensions4D.Classes.Mark.Serialization;
using MelteTix.Revit.FramingExtensions4D.Classes.Mark.VectorRotation;
using MelteTix.Revit.FramingExtensions4D.Classes.Utils;
using MelteTix.Revit.FramingExtensions4D.GlobalConstants;
using MelteTix.Revit.FramingExtensions4D.ViewModels;
using MelteTix.Revit.UnitUtilities;
using FramingExtensions4D.Classes.Numbering;
using FramingExtensions4D.Classes.Numbering.Comparers;
using FramingExtensions4D.Classes.ProgressBar;
using FramingExtensions4D.DataTablesView;
using FramingExtensions4D.QuantityTakeoffs.Services;
using Revit4DExtensions.ViewModels;
using Revit4DExtensions.ViewModels.BomParams;
using static FramingExtensions4D.Classes.Mark.Numbering.QinRibVerticalnessNumberer;
using static FramingExtensions4D.ViewModels.MarkUIConfigurationModel;
using static FramingExtensions4D.ViewModels.MarkUIConfigurationViewModel;
using static Revit4DExtensions.ViewModels.BomParams.BomParamsModel;


namespace MelteTix.Revit.FramingExtensions4D.Classes.Mark.Numbering
{
    /// <summary>
    /// Holds the selectable sort-mark configuration items, each wrapping a DisplayModel.
    /// </summary>
    public class SortElementsBySortMarkConfiguration
    {
        /// <summary>
        /// Starts as an empty list so a new instance can be enumerated at once. The setter can
        /// still assign null, and this class has no null guard like FixItemsSort.
        /// </summary>
        public List<PersistableConfigurationSelectItemModel> Items { get; set; } = new List<PersistableConfigurationSelectItemModel>();

        /// <summary>
        /// The empty public constructor lets callers create the object without arguments.
        /// </summary>
        public SortElementsBySortMarkConfiguration()
        {
        }
    }
}
