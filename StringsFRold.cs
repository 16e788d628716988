public partial class StringsFRold : Strings
{
}
