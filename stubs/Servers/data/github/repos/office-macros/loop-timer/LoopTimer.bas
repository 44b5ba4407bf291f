' Sample repository data for the GitHub API stand-in (stubs/Servers).
Option Explicit

Public Sub TimeLoop()
    Dim t As Double
    Dim i As Long
    Dim total As Double

    t = Timer
    For i = 1 To 1000000
        total = total + i
    Next i
    Debug.Print "Loop took " & Format(Timer - t, "0.000") & " s"
End Sub
