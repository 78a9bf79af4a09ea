using UnityEngine;
using UnityEngine.UI;

public class TimerDisplay : MonoBehaviour{

    private Text text;


    // Use this for initialization
    void Start(){
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update(){
        // Time.time counts from app start, not scene load; 12.9 seconds displays as "12".
        text.text = ((int)Time.time).ToString();
    }
}
