namespace AppodealAds.Unity.Common
{
    public interface IPermissionGrantedListener
    {
        /// <summary>
        /// Each permission response reports its outcome as an int result.
        /// </summary>
        void writeExternalStorageResponse(int result);
        void accessCoarseLocationResponse(int result);
    }
}
