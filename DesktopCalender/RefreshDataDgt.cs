namespace DesktopCalendar
{
    /// <summary>
    /// 日程或纪念日保存后刷新调用者的数据
    /// </summary>
    public delegate void RefreshDataDgt();
}
