namespace ValneTec.Properties {
    public partial class Resources {

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _6370_m {
            get {
                object obj = ResourceManager.GetObject("_6370_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _6370_p {
            get {
                object obj = ResourceManager.GetObject("_6370_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _64_m {
            get {
                object obj = ResourceManager.GetObject("_64_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _64_p {
            get {
                object obj = ResourceManager.GetObject("_64_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _653_m {
            get {
                object obj = ResourceManager.GetObject("_653_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _653_p {
            get {
                object obj = ResourceManager.GetObject("_653_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _67_m {
            get {
                object obj = ResourceManager.GetObject("_67_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _67_p {
            get {
                object obj = ResourceManager.GetObject("_67_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _688_m {
            get {
                object obj = ResourceManager.GetObject("_688_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _688_p {
            get {
                object obj = ResourceManager.GetObject("_688_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _697_m {
            get {
                object obj = ResourceManager.GetObject("_697_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _697_p {
            get {
                object obj = ResourceManager.GetObject("_697_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7_m {
            get {
                object obj = ResourceManager.GetObject("_7_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7_p {
            get {
                object obj = ResourceManager.GetObject("_7_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7015_m {
            get {
                object obj = ResourceManager.GetObject("_7015_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7015_p {
            get {
                object obj = ResourceManager.GetObject("_7015_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7016_m {
            get {
                object obj = ResourceManager.GetObject("_7016_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7016_p {
            get {
                object obj = ResourceManager.GetObject("_7016_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7017_m {
            get {
                object obj = ResourceManager.GetObject("_7017_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7017_p {
            get {
                object obj = ResourceManager.GetObject("_7017_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _703_m {
            get {
                object obj = ResourceManager.GetObject("_703_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _703_p {
            get {
                object obj = ResourceManager.GetObject("_703_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _704_m {
            get {
                object obj = ResourceManager.GetObject("_704_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _704_p {
            get {
                object obj = ResourceManager.GetObject("_704_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _705_m {
            get {
                object obj = ResourceManager.GetObject("_705_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _705_p {
            get {
                object obj = ResourceManager.GetObject("_705_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7055_m {
            get {
                object obj = ResourceManager.GetObject("_7055_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7055_p {
            get {
                object obj = ResourceManager.GetObject("_7055_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _71_m {
            get {
                object obj = ResourceManager.GetObject("_71_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _71_p {
            get {
                object obj = ResourceManager.GetObject("_71_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _719_m {
            get {
                object obj = ResourceManager.GetObject("_719_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _719_p {
            get {
                object obj = ResourceManager.GetObject("_719_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _72 {
            get {
                object obj = ResourceManager.GetObject("_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _720_m {
            get {
                object obj = ResourceManager.GetObject("_720_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _720_p {
            get {
                object obj = ResourceManager.GetObject("_720_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _721_m {
            get {
                object obj = ResourceManager.GetObject("_721_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _721_p {
            get {
                object obj = ResourceManager.GetObject("_721_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _723_m {
            get {
                object obj = ResourceManager.GetObject("_723_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _723_p {
            get {
                object obj = ResourceManager.GetObject("_723_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7260 {
            get {
                object obj = ResourceManager.GetObject("_7260", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7261_m {
            get {
                object obj = ResourceManager.GetObject("_7261_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7261_p {
            get {
                object obj = ResourceManager.GetObject("_7261_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _73 {
            get {
                object obj = ResourceManager.GetObject("_73", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7325_m {
            get {
                object obj = ResourceManager.GetObject("_7325_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7325_p {
            get {
                object obj = ResourceManager.GetObject("_7325_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7331 {
            get {
                object obj = ResourceManager.GetObject("_7331", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7332 {
            get {
                object obj = ResourceManager.GetObject("_7332", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _734_m {
            get {
                object obj = ResourceManager.GetObject("_734_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _734_p {
            get {
                object obj = ResourceManager.GetObject("_734_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7372_m {
            get {
                object obj = ResourceManager.GetObject("_7372_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7372_p {
            get {
                object obj = ResourceManager.GetObject("_7372_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7402_m {
            get {
                object obj = ResourceManager.GetObject("_7402_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7402_p {
            get {
                object obj = ResourceManager.GetObject("_7402_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7437_m {
            get {
                object obj = ResourceManager.GetObject("_7437_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7437_p {
            get {
                object obj = ResourceManager.GetObject("_7437_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _749_m {
            get {
                object obj = ResourceManager.GetObject("_749_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _749_p {
            get {
                object obj = ResourceManager.GetObject("_749_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _756_m {
            get {
                object obj = ResourceManager.GetObject("_756_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _756_p {
            get {
                object obj = ResourceManager.GetObject("_756_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _757 {
            get {
                object obj = ResourceManager.GetObject("_757", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _757_m {
            get {
                object obj = ResourceManager.GetObject("_757_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _757_p {
            get {
                object obj = ResourceManager.GetObject("_757_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _766_m {
            get {
                object obj = ResourceManager.GetObject("_766_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _766_p {
            get {
                object obj = ResourceManager.GetObject("_766_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7677_m {
            get {
                object obj = ResourceManager.GetObject("_7677_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7677_p {
            get {
                object obj = ResourceManager.GetObject("_7677_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7687 {
            get {
                object obj = ResourceManager.GetObject("_7687", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7764_m {
            get {
                object obj = ResourceManager.GetObject("_7764_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _7764_p {
            get {
                object obj = ResourceManager.GetObject("_7764_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _778_m {
            get {
                object obj = ResourceManager.GetObject("_778_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _778_p {
            get {
                object obj = ResourceManager.GetObject("_778_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _779_m {
            get {
                object obj = ResourceManager.GetObject("_779_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _779_p {
            get {
                object obj = ResourceManager.GetObject("_779_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _8_m {
            get {
                object obj = ResourceManager.GetObject("_8_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _8_p {
            get {
                object obj = ResourceManager.GetObject("_8_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _80 {
            get {
                object obj = ResourceManager.GetObject("_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _80_m {
            get {
                object obj = ResourceManager.GetObject("_80_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _80_p {
            get {
                object obj = ResourceManager.GetObject("_80_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _800 {
            get {
                object obj = ResourceManager.GetObject("_800", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _800_m {
            get {
                object obj = ResourceManager.GetObject("_800_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _800_p {
            get {
                object obj = ResourceManager.GetObject("_800_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _807 {
            get {
                object obj = ResourceManager.GetObject("_807", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _82_m {
            get {
                object obj = ResourceManager.GetObject("_82_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _82_p {
            get {
                object obj = ResourceManager.GetObject("_82_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _83_m {
            get {
                object obj = ResourceManager.GetObject("_83_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _83_p {
            get {
                object obj = ResourceManager.GetObject("_83_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _84_m {
            get {
                object obj = ResourceManager.GetObject("_84_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _84_p {
            get {
                object obj = ResourceManager.GetObject("_84_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _840_m {
            get {
                object obj = ResourceManager.GetObject("_840_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _840_p {
            get {
                object obj = ResourceManager.GetObject("_840_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _85_m {
            get {
                object obj = ResourceManager.GetObject("_85_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _85_p {
            get {
                object obj = ResourceManager.GetObject("_85_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _86_m {
            get {
                object obj = ResourceManager.GetObject("_86_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _86_p {
            get {
                object obj = ResourceManager.GetObject("_86_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _87_m {
            get {
                object obj = ResourceManager.GetObject("_87_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _87_p {
            get {
                object obj = ResourceManager.GetObject("_87_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _879_m {
            get {
                object obj = ResourceManager.GetObject("_879_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _879_p {
            get {
                object obj = ResourceManager.GetObject("_879_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _88_m {
            get {
                object obj = ResourceManager.GetObject("_88_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _88_p {
            get {
                object obj = ResourceManager.GetObject("_88_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _893_m {
            get {
                object obj = ResourceManager.GetObject("_893_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _893_p {
            get {
                object obj = ResourceManager.GetObject("_893_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _894_m {
            get {
                object obj = ResourceManager.GetObject("_894_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _894_p {
            get {
                object obj = ResourceManager.GetObject("_894_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9_m {
            get {
                object obj = ResourceManager.GetObject("_9_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9_p {
            get {
                object obj = ResourceManager.GetObject("_9_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9029_m {
            get {
                object obj = ResourceManager.GetObject("_9029_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9029_p {
            get {
                object obj = ResourceManager.GetObject("_9029_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _91_m {
            get {
                object obj = ResourceManager.GetObject("_91_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _91_p {
            get {
                object obj = ResourceManager.GetObject("_91_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9160_m {
            get {
                object obj = ResourceManager.GetObject("_9160_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9160_p {
            get {
                object obj = ResourceManager.GetObject("_9160_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _92_m {
            get {
                object obj = ResourceManager.GetObject("_92_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _92_p {
            get {
                object obj = ResourceManager.GetObject("_92_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _926_m {
            get {
                object obj = ResourceManager.GetObject("_926_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _926_p {
            get {
                object obj = ResourceManager.GetObject("_926_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _93 {
            get {
                object obj = ResourceManager.GetObject("_93", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _93_m {
            get {
                object obj = ResourceManager.GetObject("_93_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _93_p {
            get {
                object obj = ResourceManager.GetObject("_93_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _94_m {
            get {
                object obj = ResourceManager.GetObject("_94_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _94_p {
            get {
                object obj = ResourceManager.GetObject("_94_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9479_m {
            get {
                object obj = ResourceManager.GetObject("_9479_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9479_p {
            get {
                object obj = ResourceManager.GetObject("_9479_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9531_m {
            get {
                object obj = ResourceManager.GetObject("_9531_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9531_p {
            get {
                object obj = ResourceManager.GetObject("_9531_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9552_m {
            get {
                object obj = ResourceManager.GetObject("_9552_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9552_p {
            get {
                object obj = ResourceManager.GetObject("_9552_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _962_m {
            get {
                object obj = ResourceManager.GetObject("_962_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _962_p {
            get {
                object obj = ResourceManager.GetObject("_962_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9620_m {
            get {
                object obj = ResourceManager.GetObject("_9620_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9620_p {
            get {
                object obj = ResourceManager.GetObject("_9620_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9638_m {
            get {
                object obj = ResourceManager.GetObject("_9638_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9638_p {
            get {
                object obj = ResourceManager.GetObject("_9638_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _964_m {
            get {
                object obj = ResourceManager.GetObject("_964_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _964_p {
            get {
                object obj = ResourceManager.GetObject("_964_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9641_m {
            get {
                object obj = ResourceManager.GetObject("_9641_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9641_p {
            get {
                object obj = ResourceManager.GetObject("_9641_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9657_m {
            get {
                object obj = ResourceManager.GetObject("_9657_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9657_p {
            get {
                object obj = ResourceManager.GetObject("_9657_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9680_m {
            get {
                object obj = ResourceManager.GetObject("_9680_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9680_p {
            get {
                object obj = ResourceManager.GetObject("_9680_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9691_m {
            get {
                object obj = ResourceManager.GetObject("_9691_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9691_p {
            get {
                object obj = ResourceManager.GetObject("_9691_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9699_m {
            get {
                object obj = ResourceManager.GetObject("_9699_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9699_p {
            get {
                object obj = ResourceManager.GetObject("_9699_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _97_m {
            get {
                object obj = ResourceManager.GetObject("_97_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _97_p {
            get {
                object obj = ResourceManager.GetObject("_97_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9718_m {
            get {
                object obj = ResourceManager.GetObject("_9718_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9718_p {
            get {
                object obj = ResourceManager.GetObject("_9718_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9789 {
            get {
                object obj = ResourceManager.GetObject("_9789", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _98_m {
            get {
                object obj = ResourceManager.GetObject("_98_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _98_p {
            get {
                object obj = ResourceManager.GetObject("_98_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _987 {
            get {
                object obj = ResourceManager.GetObject("_987", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _988 {
            get {
                object obj = ResourceManager.GetObject("_988", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _99 {
            get {
                object obj = ResourceManager.GetObject("_99", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _99_m {
            get {
                object obj = ResourceManager.GetObject("_99_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _99_p {
            get {
                object obj = ResourceManager.GetObject("_99_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _990_m {
            get {
                object obj = ResourceManager.GetObject("_990_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _990_p {
            get {
                object obj = ResourceManager.GetObject("_990_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9905_m {
            get {
                object obj = ResourceManager.GetObject("_9905_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _9905_p {
            get {
                object obj = ResourceManager.GetObject("_9905_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _991_m {
            get {
                object obj = ResourceManager.GetObject("_991_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 屈渴阑(甫) 林绊 乐绰 屈备窍搁 钦聪促.
        /// </summary>
        public static System.Drawing.Bitmap _991_p {
            get {
                object obj = ResourceManager.GetObject("_991_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   '_Activate_ValneTec'苼 잋쩠 첀챽 촋쉪 왤Ф핒.
        /// </summary>
        public static string _Activate_ValneTec {
            get {
                return ResourceManager.GetString("_Activate_ValneTec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '_Add_Code'苼 잋쩠 첀챽 촋쉪 왤Ф핒.
        /// </summary>
        public static string _Add_Code {
            get {
                return ResourceManager.GetString("_Add_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '_Application'苼 잋쩠 첀챽 촋쉪 왤Ф핒.
        /// </summary>
        public static string _Application {
            get {
                return ResourceManager.GetString("_Application", resourceCulture);
            }
        }
    }
}
