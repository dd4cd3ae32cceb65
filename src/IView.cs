namespace XMLVerify
{
    /// <summary>
    /// Ansicht, die das Modell bei Änderungen benachrichtigt
    /// </summary>
    public interface IView
    {
        void update();
    }
}
