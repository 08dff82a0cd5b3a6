// Stand-in for the car AI package's driver scripts (the package cannot be had here). The finish
// lines only switch these off when a rival crosses, so each is an empty behaviour.
using UnityEngine;

public class AIRespawnController : MonoBehaviour {
}

public class AIDriverController : MonoBehaviour {
}

public class AIMotorMapping : MonoBehaviour {
}

public class AIDriverMotor : MonoBehaviour {
}
