namespace Velrivel.App.Droid
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int navbarLogoImageView = 0x7f080001;
            public const int toolbar = 0x7f080002;
        }

        public partial class Layout
        {
            public const int Toolbar = 0x7f0b0001;
        }
    }
}
