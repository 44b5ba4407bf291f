namespace ValneTec.Properties {
    public partial class Resources {

        public static System.Drawing.Bitmap _1826_p {
            get {
                object obj = ResourceManager.GetObject("_1826_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _18271 {
            get {
                object obj = ResourceManager.GetObject("_18271", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _1850_m {
            get {
                object obj = ResourceManager.GetObject("_1850_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _1850_p {
            get {
                object obj = ResourceManager.GetObject("_1850_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _188_m {
            get {
                object obj = ResourceManager.GetObject("_188_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _188_p {
            get {
                object obj = ResourceManager.GetObject("_188_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19 {
            get {
                object obj = ResourceManager.GetObject("_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19_m {
            get {
                object obj = ResourceManager.GetObject("_19_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19_p {
            get {
                object obj = ResourceManager.GetObject("_19_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _1924_m {
            get {
                object obj = ResourceManager.GetObject("_1924_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _1924_p {
            get {
                object obj = ResourceManager.GetObject("_1924_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _193_m {
            get {
                object obj = ResourceManager.GetObject("_193_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _193_p {
            get {
                object obj = ResourceManager.GetObject("_193_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19346_m {
            get {
                object obj = ResourceManager.GetObject("_19346_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19346_p {
            get {
                object obj = ResourceManager.GetObject("_19346_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19494_m {
            get {
                object obj = ResourceManager.GetObject("_19494_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19494_p {
            get {
                object obj = ResourceManager.GetObject("_19494_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19496_m {
            get {
                object obj = ResourceManager.GetObject("_19496_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19496_p {
            get {
                object obj = ResourceManager.GetObject("_19496_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _1952_m {
            get {
                object obj = ResourceManager.GetObject("_1952_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _1952_p {
            get {
                object obj = ResourceManager.GetObject("_1952_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _1953_m {
            get {
                object obj = ResourceManager.GetObject("_1953_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _1953_p {
            get {
                object obj = ResourceManager.GetObject("_1953_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19762_m {
            get {
                object obj = ResourceManager.GetObject("_19762_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19762_p {
            get {
                object obj = ResourceManager.GetObject("_19762_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _1978_m {
            get {
                object obj = ResourceManager.GetObject("_1978_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _1978_p {
            get {
                object obj = ResourceManager.GetObject("_1978_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _1979_m {
            get {
                object obj = ResourceManager.GetObject("_1979_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _1979_p {
            get {
                object obj = ResourceManager.GetObject("_1979_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19913_m {
            get {
                object obj = ResourceManager.GetObject("_19913_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19913_p {
            get {
                object obj = ResourceManager.GetObject("_19913_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19968_m {
            get {
                object obj = ResourceManager.GetObject("_19968_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _19968_p {
            get {
                object obj = ResourceManager.GetObject("_19968_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2 {
            get {
                object obj = ResourceManager.GetObject("_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2_m {
            get {
                object obj = ResourceManager.GetObject("_2_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2_p {
            get {
                object obj = ResourceManager.GetObject("_2_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _201_m {
            get {
                object obj = ResourceManager.GetObject("_201_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _201_p {
            get {
                object obj = ResourceManager.GetObject("_201_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _202_m {
            get {
                object obj = ResourceManager.GetObject("_202_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _202_p {
            get {
                object obj = ResourceManager.GetObject("_202_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2035 {
            get {
                object obj = ResourceManager.GetObject("_2035", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2035_m {
            get {
                object obj = ResourceManager.GetObject("_2035_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2035_p {
            get {
                object obj = ResourceManager.GetObject("_2035_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2059_m {
            get {
                object obj = ResourceManager.GetObject("_2059_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2059_p {
            get {
                object obj = ResourceManager.GetObject("_2059_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2063_m {
            get {
                object obj = ResourceManager.GetObject("_2063_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2063_p {
            get {
                object obj = ResourceManager.GetObject("_2063_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2064_m {
            get {
                object obj = ResourceManager.GetObject("_2064_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2064_p {
            get {
                object obj = ResourceManager.GetObject("_2064_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2065_m {
            get {
                object obj = ResourceManager.GetObject("_2065_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2065_p {
            get {
                object obj = ResourceManager.GetObject("_2065_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2066_m {
            get {
                object obj = ResourceManager.GetObject("_2066_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2066_p {
            get {
                object obj = ResourceManager.GetObject("_2066_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2088_m {
            get {
                object obj = ResourceManager.GetObject("_2088_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2088_p {
            get {
                object obj = ResourceManager.GetObject("_2088_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _21 {
            get {
                object obj = ResourceManager.GetObject("_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _21_m {
            get {
                object obj = ResourceManager.GetObject("_21_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _21_p {
            get {
                object obj = ResourceManager.GetObject("_21_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _210_m {
            get {
                object obj = ResourceManager.GetObject("_210_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _210_p {
            get {
                object obj = ResourceManager.GetObject("_210_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2103_m {
            get {
                object obj = ResourceManager.GetObject("_2103_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2103_p {
            get {
                object obj = ResourceManager.GetObject("_2103_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2105_m {
            get {
                object obj = ResourceManager.GetObject("_2105_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2105_p {
            get {
                object obj = ResourceManager.GetObject("_2105_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _211_m {
            get {
                object obj = ResourceManager.GetObject("_211_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _211_p {
            get {
                object obj = ResourceManager.GetObject("_211_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _213_m {
            get {
                object obj = ResourceManager.GetObject("_213_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _213_p {
            get {
                object obj = ResourceManager.GetObject("_213_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _214_m {
            get {
                object obj = ResourceManager.GetObject("_214_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _214_p {
            get {
                object obj = ResourceManager.GetObject("_214_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2164_m {
            get {
                object obj = ResourceManager.GetObject("_2164_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2164_p {
            get {
                object obj = ResourceManager.GetObject("_2164_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _218_m {
            get {
                object obj = ResourceManager.GetObject("_218_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _218_p {
            get {
                object obj = ResourceManager.GetObject("_218_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2186_m {
            get {
                object obj = ResourceManager.GetObject("_2186_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2186_p {
            get {
                object obj = ResourceManager.GetObject("_2186_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2188_m {
            get {
                object obj = ResourceManager.GetObject("_2188_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2188_p {
            get {
                object obj = ResourceManager.GetObject("_2188_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _219 {
            get {
                object obj = ResourceManager.GetObject("_219", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _219_m {
            get {
                object obj = ResourceManager.GetObject("_219_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _219_p {
            get {
                object obj = ResourceManager.GetObject("_219_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _22_m {
            get {
                object obj = ResourceManager.GetObject("_22_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _22_p {
            get {
                object obj = ResourceManager.GetObject("_22_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _221_m {
            get {
                object obj = ResourceManager.GetObject("_221_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _221_p {
            get {
                object obj = ResourceManager.GetObject("_221_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _222_m {
            get {
                object obj = ResourceManager.GetObject("_222_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _222_p {
            get {
                object obj = ResourceManager.GetObject("_222_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _224_m {
            get {
                object obj = ResourceManager.GetObject("_224_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _224_p {
            get {
                object obj = ResourceManager.GetObject("_224_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _225_m {
            get {
                object obj = ResourceManager.GetObject("_225_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _225_p {
            get {
                object obj = ResourceManager.GetObject("_225_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _226_m {
            get {
                object obj = ResourceManager.GetObject("_226_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _226_p {
            get {
                object obj = ResourceManager.GetObject("_226_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _23 {
            get {
                object obj = ResourceManager.GetObject("_23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _23_m {
            get {
                object obj = ResourceManager.GetObject("_23_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _23_p {
            get {
                object obj = ResourceManager.GetObject("_23_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2309_m {
            get {
                object obj = ResourceManager.GetObject("_2309_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2309_p {
            get {
                object obj = ResourceManager.GetObject("_2309_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _232 {
            get {
                object obj = ResourceManager.GetObject("_232", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _232_m {
            get {
                object obj = ResourceManager.GetObject("_232_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _232_p {
            get {
                object obj = ResourceManager.GetObject("_232_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2502 {
            get {
                object obj = ResourceManager.GetObject("_2502", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2502_m {
            get {
                object obj = ResourceManager.GetObject("_2502_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2502_p {
            get {
                object obj = ResourceManager.GetObject("_2502_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _255_m {
            get {
                object obj = ResourceManager.GetObject("_255_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _255_p {
            get {
                object obj = ResourceManager.GetObject("_255_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _256_m {
            get {
                object obj = ResourceManager.GetObject("_256_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _256_p {
            get {
                object obj = ResourceManager.GetObject("_256_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _258_m {
            get {
                object obj = ResourceManager.GetObject("_258_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _258_p {
            get {
                object obj = ResourceManager.GetObject("_258_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _259_m {
            get {
                object obj = ResourceManager.GetObject("_259_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _259_p {
            get {
                object obj = ResourceManager.GetObject("_259_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2604_m {
            get {
                object obj = ResourceManager.GetObject("_2604_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2604_p {
            get {
                object obj = ResourceManager.GetObject("_2604_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2605_m {
            get {
                object obj = ResourceManager.GetObject("_2605_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2605_p {
            get {
                object obj = ResourceManager.GetObject("_2605_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2610 {
            get {
                object obj = ResourceManager.GetObject("_2610", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _263_m {
            get {
                object obj = ResourceManager.GetObject("_263_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _263_p {
            get {
                object obj = ResourceManager.GetObject("_263_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2765_m {
            get {
                object obj = ResourceManager.GetObject("_2765_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2765_p {
            get {
                object obj = ResourceManager.GetObject("_2765_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _277 {
            get {
                object obj = ResourceManager.GetObject("_277", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _277_m {
            get {
                object obj = ResourceManager.GetObject("_277_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _277_p {
            get {
                object obj = ResourceManager.GetObject("_277_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2792_m {
            get {
                object obj = ResourceManager.GetObject("_2792_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2792_p {
            get {
                object obj = ResourceManager.GetObject("_2792_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2810_m {
            get {
                object obj = ResourceManager.GetObject("_2810_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2810_p {
            get {
                object obj = ResourceManager.GetObject("_2810_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2876_m {
            get {
                object obj = ResourceManager.GetObject("_2876_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _2876_p {
            get {
                object obj = ResourceManager.GetObject("_2876_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _29_m {
            get {
                object obj = ResourceManager.GetObject("_29_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _29_p {
            get {
                object obj = ResourceManager.GetObject("_29_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _290_m {
            get {
                object obj = ResourceManager.GetObject("_290_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _290_p {
            get {
                object obj = ResourceManager.GetObject("_290_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _292_m {
            get {
                object obj = ResourceManager.GetObject("_292_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _292_p {
            get {
                object obj = ResourceManager.GetObject("_292_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _293 {
            get {
                object obj = ResourceManager.GetObject("_293", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _293_m {
            get {
                object obj = ResourceManager.GetObject("_293_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _293_p {
            get {
                object obj = ResourceManager.GetObject("_293_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _294 {
            get {
                object obj = ResourceManager.GetObject("_294", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _294_m {
            get {
                object obj = ResourceManager.GetObject("_294_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _294_p {
            get {
                object obj = ResourceManager.GetObject("_294_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _295_m {
            get {
                object obj = ResourceManager.GetObject("_295_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _295_p {
            get {
                object obj = ResourceManager.GetObject("_295_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _296 {
            get {
                object obj = ResourceManager.GetObject("_296", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _296_m {
            get {
                object obj = ResourceManager.GetObject("_296_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _296_p {
            get {
                object obj = ResourceManager.GetObject("_296_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _297 {
            get {
                object obj = ResourceManager.GetObject("_297", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _297_m {
            get {
                object obj = ResourceManager.GetObject("_297_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _297_p {
            get {
                object obj = ResourceManager.GetObject("_297_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _3 {
            get {
                object obj = ResourceManager.GetObject("_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _3_m {
            get {
                object obj = ResourceManager.GetObject("_3_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _3_p {
            get {
                object obj = ResourceManager.GetObject("_3_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _300_m {
            get {
                object obj = ResourceManager.GetObject("_300_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _300_p {
            get {
                object obj = ResourceManager.GetObject("_300_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _3001 {
            get {
                object obj = ResourceManager.GetObject("_3001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _3001_m {
            get {
                object obj = ResourceManager.GetObject("_3001_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _3001_p {
            get {
                object obj = ResourceManager.GetObject("_3001_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _3010 {
            get {
                object obj = ResourceManager.GetObject("_3010", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _3010_m {
            get {
                object obj = ResourceManager.GetObject("_3010_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _3010_p {
            get {
                object obj = ResourceManager.GetObject("_3010_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _303_m {
            get {
                object obj = ResourceManager.GetObject("_303_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _303_p {
            get {
                object obj = ResourceManager.GetObject("_303_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _306_m {
            get {
                object obj = ResourceManager.GetObject("_306_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _306_p {
            get {
                object obj = ResourceManager.GetObject("_306_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
