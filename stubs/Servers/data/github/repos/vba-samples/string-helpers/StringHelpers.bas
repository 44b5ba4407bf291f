' Sample repository data for the GitHub API stand-in (stubs/Servers).
Option Explicit

Public Function StartsWith(ByVal text As String, ByVal prefix As String) As Boolean
    StartsWith = (Left$(text, Len(prefix)) = prefix)
End Function

Public Function EndsWith(ByVal text As String, ByVal suffix As String) As Boolean
    EndsWith = (Right$(text, Len(suffix)) = suffix)
End Function
