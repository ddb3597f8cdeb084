using UnityEngine;

public class HeliRotate : MonoBehaviour
{

    public int speed;
    public int balance;

    // Start is called before the first frame update
    void Start()
    {
        balance = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (balance < speed)
        {
            // Adds 10 per frame, not per second, so spin-up time depends on frame rate.
            balance = balance + 10;
        }
        else
        {
            balance = speed;
        }

        transform.Rotate(Vector3.up * Time.deltaTime * balance);
    }
}
