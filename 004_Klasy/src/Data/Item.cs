/*
 * Stores an item's integer id and string name in private fields, reached only through paired get
 * and set methods.
 */
using System.Runtime.CompilerServices;


namespace Data
{
    internal class Item
    {
        /// <summary>
        /// Defaults to 0, and the name to null, until the setters run; the setters accept any
        /// value.
        /// </summary>
        int id;
        public int GetId()
        {
            return id;
        }
        public void SetId(int c)
        {
            id = c;
        }
        private string name;
        public string GetName()
        {
            return name;
        }
        public void SetName(string c)
        {
            name = c;
        }
    }
}
