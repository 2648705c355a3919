/*
 * Group record: an id and a label, set together by the constructor.
 */
namespace Melmedex.User.DataModel
{
    public class Group
    {
        public string Id { get; set; }
        public string Label { get; set; }

        public Group(string id, string label)
        {
            Id = id;
            Label = label;
        }
    }
}
