// Stand-in for the camera filter asset's film grain effect: a component the options switch on and off.
public class CameraFilterPack_Film_Grain : UnityEngine.Behaviour
{
}
