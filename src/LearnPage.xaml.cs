namespace App26
{
    public partial class LearnPage
    {
    }
}
