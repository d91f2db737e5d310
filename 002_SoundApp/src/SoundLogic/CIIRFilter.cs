/*
 * Runs a stream of samples through two cascaded second-order IIR sections and picks one of four
 * fixed coefficient sets by the wave sampling frequency. Each section keeps its two previous
 * intermediate values in an instance field. Samples must therefore be fed in order through one
 * instance per stream, and Init must clear that state before a new stream starts.
 */
using AT_1000.SoundLogic;

namespace SoundApp.SoundLogic
{
    public class CIIRFilter
    {
        /// <summary>
        /// Coefficients of one section: A1 and A2 weight the fed-back intermediate values, and B1
        /// and B2 weight the same values again on the output side.
        /// </summary>
        public struct IIR_FILTER_FACTOR
        {
            public double A1;
            public double A2;
            public double B1;
            public double B2;
            public IIR_FILTER_FACTOR(double a1, double a2, double b1, double b2)
            {
                A1 = a1;
                A2 = a2;
                B1 = b1;
                B2 = b2;
            }
        }
        public struct IIR_FACTOR
        {
            public IIR_FILTER_FACTOR CM1;
            public IIR_FILTER_FACTOR CM2;
            public double G0;
            public int Fs;
            public IIR_FACTOR(IIR_FILTER_FACTOR cm1, IIR_FILTER_FACTOR cm2, double g0, int fs)
            {
                CM1 = cm1;
                CM2 = cm2;
                G0 = g0;
                Fs = fs;
            }
        }

        /// <summary>
        /// Holds the last two intermediate values of one section, with UN1 the newest.
        /// </summary>
        public struct IIR_FILTER_UN
        {
            public double UN1;
            public double UN2;
            public IIR_FILTER_UN(double un1, double un2)
            {
                UN1 = un1;
                UN2 = un2;
            }
        }

        public static IIR_FACTOR IIR_8K = new IIR_FACTOR(new IIR_FILTER_FACTOR (1.9967686968, -0.99677436839, -1.9998108405, 1.0),
            new IIR_FILTER_FACTOR (1.9990184701, -0.9990319293, -1.9999618241, 1.0), 0.0099795255833, 8000);
        public static IIR_FACTOR IIR_16K = new IIR_FACTOR(new IIR_FILTER_FACTOR(1.9935364816, -0.99355913172, -1.9992434646, 1.0),
            new IIR_FILTER_FACTOR(1.9980109980, -0.99806480870, -1.9998472996, 1.0), 0.0099602240973, 16000);
        public static IIR_FACTOR IIR_22K = new IIR_FACTOR(new IIR_FILTER_FACTOR(1.9911117286, -0.9911544999, -1.9985699055, 1.0),
            new IIR_FILTER_FACTOR(1.9972384005, -0.99734009896, -1.9997113085, 1.0), 0.0099464447885, 22050);
        public static IIR_FACTOR IIR_44K = new IIR_FACTOR(new IIR_FILTER_FACTOR(1.9822167074, -0.98238704192, -1.9942854771, 1.0),
            new IIR_FILTER_FACTOR(1.9942812992, -0.99468754119, -1.9988454286, 1.0), 0.0099011745348, 44100);

        private IIR_FACTOR IIRFactor;
        /// <summary>
        /// State of the first section, while IIR_UN2 holds the state of the second. CalcurateIIR
        /// updates both on every call.
        /// </summary>
        private IIR_FILTER_UN IIR_UN1;
        private IIR_FILTER_UN IIR_UN2 ;

        public int ConvertSamplingBase = 7056000;
        public CIIRFilter(CWaveHeader.Frequency fs)
        {
            switch (fs)
            {
                case CWaveHeader.Frequency.F8:
                    IIRFactor = IIR_8K;
                    break;
                case CWaveHeader.Frequency.F16:
                    IIRFactor = IIR_16K;
                    break;
                case CWaveHeader.Frequency.F22:
                    IIRFactor = IIR_22K;
                    break;
                case CWaveHeader.Frequency.F44:
                    IIRFactor = IIR_44K;
                    break;
                // Any other frequency leaves IIRFactor at its zero default, so CalcurateIIR then
                // returns 0 for every input.
                default:
                    break;
            }

            IIR_UN1 = new IIR_FILTER_UN(0,0);
            IIR_UN2 = new IIR_FILTER_UN(0,0);
        }

        public void Init()
        {
            IIR_UN1.UN1 = 0.0;
            IIR_UN1.UN2 = 0.0;
            IIR_UN2.UN1 = 0.0;
            IIR_UN2.UN2 = 0.0;
        }

        /// <summary>
        /// Scales the input by G0. For each section it then computes UN = A1*UN1 + A2*UN2 + input
        /// and output = UN + B1*UN1 + B2*UN2, and shifts UN into that section's state. For example,
        /// right after Init with the 8 kHz set, an input of 1.0 returns 0.0099795255833, because
        /// every state term is zero.
        /// </summary>
        public double CalcurateIIR(double x)
        {
            double UN = 0.0;
            double OUT = x * IIRFactor.G0;
            UN = IIRFactor.CM1.A1* IIR_UN1.UN1 + IIRFactor.CM1.A2* IIR_UN1.UN2 + OUT;
            OUT = UN + IIRFactor.CM1.B1 * IIR_UN1.UN1 + IIRFactor.CM1.B2 * IIR_UN1.UN2;
            // UN2 must take the old UN1 before UN1 is overwritten, or the older value would be
            // lost.
            IIR_UN1.UN2 = IIR_UN1.UN1;
            IIR_UN1.UN1 = UN;
            UN = IIRFactor.CM2.A1 * IIR_UN2.UN1 + IIRFactor.CM2.A2 * IIR_UN2.UN2 + OUT;
            OUT = UN + IIRFactor.CM2.B1 * IIR_UN2.UN1 + IIRFactor.CM2.B2 * IIR_UN2.UN2;
            IIR_UN2.UN2 = IIR_UN2.UN1;
            IIR_UN2.UN1 = UN;
            return OUT;
        }
    }
}
