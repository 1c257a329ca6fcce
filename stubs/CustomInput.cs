// Stand-in for the touch library's input type: empty, only so src/IGestureDetector.cs compiles.
public class CustomInput { }
