using System;

namespace zaltania.todvrms.lib
{
    ///<summary>Delegate for NotificationEvent</summary>
    public delegate void NotificationEventHandler(Object sender, NotificationEventArgs e);
}
