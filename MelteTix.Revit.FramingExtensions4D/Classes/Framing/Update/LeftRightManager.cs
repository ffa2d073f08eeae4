/*
 * Holds left and right segment counts fixed at construction and answers whether one side has
 * exactly one segment while the other has none.
 */
namespace MelteTix.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class LeftRightManager
    {
        private int _leftSegmentsCount;
        private int _rightSegmentsCount;

        public LeftRightManager(int leftSegmentsCount, int rightSegmentsCount)
        {
            this._leftSegmentsCount = leftSegmentsCount;
            this._rightSegmentsCount = rightSegmentsCount;
        }

        /// <summary>
        /// Returns true only for counts (1, 0) or (0, 1); for example (1, 1), (2, 0) and (0, 0) all
        /// fall through to false.
        /// </summary>
        public bool IsTopOrBottomSegmentSingleOne()
        {
            try
            {
                if (this._leftSegmentsCount == 1 && this._rightSegmentsCount == 0)
                {
                    return true;
                }
                if (this._leftSegmentsCount == 0 && this._rightSegmentsCount == 1)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
    }
}
