/*
 * Holds a Revit category id, type id, optional family id and a preview bitmap, each readable and
 * replaceable through a property.
 */
using System.Drawing;
using Autodesk.Revit.DB;

namespace MelteTix.Revit.Extentions.Common.Controls;

public class TreeNodeTagInfo
{
    private ElementId _categoryId;
    private Bitmap _previewImage;
    private ElementId _typeId;
    private ElementId _familyId;

    /// <summary>
    /// Defaults to false and is set independently of PreviewImage, so a null image does not set it.
    /// </summary>
    public bool NoImage { get; set; }

    /// <summary>
    /// Leaves FamilyId null.
    /// </summary>
    public TreeNodeTagInfo(ElementId catId, ElementId typeId, Bitmap image)
    {
        _categoryId = catId;
        _typeId = typeId;
        _previewImage = image;
    }
    /// <summary>
    /// The family id comes second here, before the type id.
    /// </summary>
    public TreeNodeTagInfo(ElementId catId, ElementId famId, ElementId typeId, Bitmap image)
    {
        _categoryId = catId;
        _typeId = typeId;
        _familyId = famId;
        _previewImage = image;
    }
    public ElementId TypeId
    {
        get => _typeId;
        set => _typeId = value;
    }
    public ElementId FamilyId
    {
        get => _familyId;
        set => _familyId = value;
    }
    public Bitmap PreviewImage
    {
        get => _previewImage;
        set => _previewImage = value;
    }

    public ElementId CategoryId
    {
        get => _categoryId; 
        set => _categoryId = value; 
    }
}
