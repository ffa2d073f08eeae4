/*
 * Carries what a caller recorded about one Revit element: its id, insertion point and host, plus
 * optional facing, hand orientation and rotation, as a plain mutable holder with no checks or
 * logic of its own.
 */
using Autodesk.Revit.DB;

namespace MelteTix.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        private ElementId _id;
        private XYZ _insertionPoint;

        private Element _host;

        private XYZ _facingOrientation;
        private XYZ _handOrientation;
        private double _rotation;

        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }

        public XYZ FacingOrientation
        {
            get { return _facingOrientation; }
            set { _facingOrientation = value; }
        }

        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public Element Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// Leaves facing and hand orientation null and rotation at 0, so readers cannot tell a zero
        /// rotation from one that was never set.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }

        /// <summary>
        /// Stores every value as passed; rotation is kept in whatever unit the caller used, with no
        /// conversion or normalisation here.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        public XYZ InsertionPoint
        { 
            get { return _insertionPoint; } 
            set { _insertionPoint = value; } 
        }

        public ElementId Id
        { 
            get { return _id; }
            set { _id = value; }
        }

    }
}
