/*
 * Shows a bike's checkpoint count as its race rank text. Each frame, the client sends a command
 * asking the server to read BikeControl's CheckpointCounter. The server stores that value and
 * broadcasts it to every client by RPC. Update writes the stored playerPos into the tagged UI
 * text.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class RacePos : NetworkBehaviour
{
    private int playerPos;

    public BikeControl BikeControlScript;

    public Text PlayerRankText;

    void OnEnable()
    {
        BikeControlScript = gameObject.GetComponent<BikeControl>();
        // The text target is looked up half a second after enabling, and until then Update skips
        // writing it.
        Invoke("DelayFnd", 0.5f);
    }

    void DelayFnd()
    {
        // When the server is active, as on a host, the text tagged M1 is used; otherwise the one
        // tagged C1 is used.
        if (NetworkServer.active)
        {
            PlayerRankText = GameObject.FindGameObjectWithTag("M1").GetComponent<Text>();
            Debug.Log("Calling......");
        }
        else
        {
            PlayerRankText = GameObject.FindGameObjectWithTag("C1").GetComponent<Text>();
        }
    }

    void Update()
    {
        ClientPositionCalls();
        if (PlayerRankText != null)
        {
            PlayerRankText.text = playerPos.ToString();
        }

    }


    [Client]
    void ClientPositionCalls()
    {
       
        CmdServerPosition();
       
    }


    [Command]
    public void CmdServerPosition()
    {

        playerPos = BikeControlScript.CheckpointCounter;
        RpcPosition(playerPos);
    }

    [ClientRpc]
	private void RpcPosition(int pos)
	{
        // The local player uses its own bike's counter in place of the broadcast value.
        if (isLocalPlayer)
        {
            playerPos = BikeControlScript.CheckpointCounter;
        }
        else
        {
            playerPos = pos;
        }
    }
}
