using System.Collections.Generic;

namespace XMLVerify
{
    /// <summary>
    /// Liste der Ansichten (Observer) hinter dem Modell
    /// </summary>
    class CController
    {
        private List<IView> observers = new List<IView>();

        public void addObserver(IView view)
        {
            observers.Add(view);
        }

        public void notifyObservers()
        {
            foreach (IView view in observers)
                view.update();
        }
    }
}
