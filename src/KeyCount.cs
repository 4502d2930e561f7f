/*
 * A mutable pair used as a pie chart slice: a group name and how many controls share it.
 */
namespace SLControlsInfoV3
{
    public class KeyCount
    {
        private string _key;
        private int _count;

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
    }
}
