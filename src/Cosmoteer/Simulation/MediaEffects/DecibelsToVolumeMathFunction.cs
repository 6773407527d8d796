/*
 * Exposes a one-argument function named db2vol to the mXparser expression engine, converting a
 * decibel value to a volume through SoundEffect.DbToVolume.
 */
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Misc;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

public class DecibelsToVolumeMathFunction : IMathFunction, org.mariuszgromada.math.mxparser.FunctionExtension
{
    private float _dB;
    public string Name
    {
        get { return "db2vol"; }
    }

    public int getParametersNumber()
    {
        return 1;
    }

    /// <summary>
    /// The index is ignored because there is only one parameter; the double is narrowed to float
    /// before storage.
    /// </summary>
    public void setParameterValue(int parameterIndex, double parameterValue)
    {
        _dB = (float)parameterValue;
    }

    public string getParameterName(int parameterIndex)
    {
        return "dB";
    }

    public double calculate()
    {
        return SoundEffect.DbToVolume(_dB);
    }

    public org.mariuszgromada.math.mxparser.FunctionExtension clone()
    {
        return new DecibelsToVolumeMathFunction() { _dB = _dB };
    }
}
