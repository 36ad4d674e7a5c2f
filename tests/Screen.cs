using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The stand-in's state is static: tests run one at a time, each from a fresh launch.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Screen
{
    public static int Scene => SceneManager.GetActiveScene().buildIndex;

    public static string TextOf<T>() where T : Component => Object.FindObjectOfType<T>().GetComponent<Text>().text;

    public static Vector3 Ball => Scenes.Ball().transform.position;

    /// <summary>
    /// Unchanged across a run means the camera follows the ball at a fixed offset.
    /// </summary>
    public static Vector3 CameraToBall => Ball - Camera.main.transform.position;

    /// <summary>
    /// Compares each axis to three decimal places, so float drift in positions does not fail a
    /// test.
    /// </summary>
    public static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }
}
