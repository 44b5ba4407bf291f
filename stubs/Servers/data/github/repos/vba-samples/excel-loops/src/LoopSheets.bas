' Sample repository data for the GitHub API stand-in (stubs/Servers).
Option Explicit

Public Sub LoopSheets()
    Dim ws As Worksheet

    For Each ws In ThisWorkbook.Worksheets
        Debug.Print ws.Name
    Next ws
End Sub
