// Stand-in for the car controller's settings: the steering choices it reads.
public class RCC_Settings
{
    public static RCC_Settings instance = new RCC_Settings();

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
