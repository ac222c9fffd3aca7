// Stand-in for the Injectedmethoed call that the scene scripts make as a screen opens and as the
// pause menu opens. The scripts say nothing of what stands behind it, so it only logs a line
// naming the object that called it.
using UnityEngine;

public static class InjectedmethoedExtension
{
    public static void Injectedmethoed(this MonoBehaviour caller)
    {
        Debug.Log("Injectedmethoed " + caller.name);
    }
}
