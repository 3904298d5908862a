namespace zaltania.todvrms.lib
{
    ///<summary>PlayState represents the state of the MediaDet</summary>
    public enum PlayState { Stopped, Paused, Running, Exiting };
}
