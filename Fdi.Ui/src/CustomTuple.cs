namespace Fdi.Ui
{
    /// <summary>
    /// A pair that is a reference type, so it can be tested with "as" and compared by reference.
    /// </summary>
    public class CustomTuple<T1, T2>
    {
        public CustomTuple(T1 item1, T2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }

        public T1 Item1 { get; private set; }

        public T2 Item2 { get; private set; }
    }
}
