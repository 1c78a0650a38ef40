/*
 * Two public methods show and hide the assigned announcement object by toggling whether it is
 * active.
 */
using UnityEngine;

public class Anouncement : MonoBehaviour
{
    public GameObject announcementScreen;

    public void AnouncementScreenOn()
    {
        announcementScreen.SetActive(true);
    }

    public void AnouncementScreenOff()
    {
        announcementScreen.SetActive(false);
    }
}
